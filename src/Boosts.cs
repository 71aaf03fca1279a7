/*
 * Forwards a tap on a boost to its BoostsManager: an unlocked boost passes its own GameObject to
 * clickOnBoosts, and a locked one passes unlockReqString to showInformation. boostItem is an empty
 * virtual hook for subclasses.
 */
using UnityEngine;

public class Boosts : MonoBehaviour
{
    
    [Header("Manager")]
    public BoostsManager boostsManager;


    [Header("UI")]
    public Sprite changeImage;


    [Header("Other Variable")]
    public int priceOfBoost;
    public bool unlocked;
    public string textForStatemt;
    public string unlockReqString;



	// Use this for initialization
	void Start () {
		
	}

    public void clickOnBoost()
    {
        if (unlocked)
        {
            boostsManager.clickOnBoosts(gameObject);
        }
        else
        {
            boostsManager.showInformation(unlockReqString);
        }
    }

    public virtual void boostItem()
    {

    }
}
