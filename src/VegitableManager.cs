/*
 * Passes vegetable taps on to GameManager, upgrades every vegetable together, and runs the
 * vegetable tutorial step.
 */
using UnityEngine;

public class VegitableManager : MonoBehaviour
{
    [Header("Managers")]
    public GameManager gameManager;


    [Header("Scripts")]
    public Vegitables[] vegitables;


	// Use this for initialization
	void Start () {
		
	}

    #region TUTORIAL STUFF
    public void PlayTutorialForVegitable(string tutorialString)
    {
        // Clears any running tutorial, points the hand at the first vegetable (so vegitables needs
        // at least one entry), and types tutorialString on the character's dialogue with 3 as the
        // second argument.
        Tutorial.instance.offTutorial();
        Tutorial.instance.MoveHandOnPositionAndClick(vegitables[0].gameObject);
        Tutorial.instance.typeWordOnDialogueOfCharacter(tutorialString, 3);
    }
    #endregion

    #region BUTTON STUFF
    public void clickeOnVegitable(GameObject vegi)
    {
        gameManager.clickeOnVegitable(vegi);
    }


    public void upgradeVegitable()
    {
        for(int i=0; i<vegitables.Length; i++)
        {
            vegitables[i].upgradeItem();
        }
    }
    #endregion

    // Update is called once per frame
    void Update () {
		
	}
}
