/*
 * Base upgrade card that holds the UI references and numbers each subclass fills in. Subclasses
 * override updateStatusOfUpgrade and upgradeClickedItem, which are empty here. clickOnUpgrade
 * passes this card's GameObject to the manager.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradeItems : MonoBehaviour
{
    [Header("Managers")]
    public UpgradeItemsManager upgradeItemsManager;

    [Header("UI Stuff")]
    public Sprite[] upgradeImages;
    public Sprite[] advantageImage;
    public Sprite[] quantityImage;
    public Sprite[] changeAdvantageImage;
    public Sprite[] changeQuantityImage;
    public Image finishUpgradeImage;
    public Text coinsInfoText;

    [Header("Other Variables")]
    public int priceOfUpgrade;
    /// <summary>
    /// The current stage, starting at 1. Subclasses use it minus one to index upgradeImages and as
    /// the digit of the next flag key.
    /// </summary>
    public int unlockedNumber;
    public int quantityFrom;
    public int quantityTo;
    public int advantageFrom;
    public int advantageTo;
    public bool isUpgradedComplete;




    // Use this for initialization
    void Start()
    {


        coinsInfoText.text = priceOfUpgrade.ToString();
    }
    public virtual void updateStatusOfUpgrade()
    {

    }
    public void clickOnUpgrade()
    {

        upgradeItemsManager.clickOnItemForUpgrade(this.gameObject);

    }

    public virtual void upgradeClickedItem()
    {

    }






}
