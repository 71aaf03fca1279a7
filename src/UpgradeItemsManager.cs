/*
 * Drives the upgrade screen. It highlights items the player can afford and shows a confirm
 * dialogue with the price and an item's before and after values. It then either spends coins or
 * opens the shop. clickOnItemForUpgrade stores the chosen item in upgradeItemForRequest, fills the
 * dialogue and sets okStatus. clickOnOkButton later reads those values to decide between paying
 * and showing the shop. Coin values come from ItemsEconomy and are copied into the public int
 * fields on each click.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UpgradeItemsManager : MonoBehaviour
{
    [Header("Managers")]
    public LevelManager levelManager;



    [Header("Scripts")]
    public UpgradeItems[] upgradeItems;



    [Header("GameObjects")]
    public GameObject unlockItemDialogue;
    public GameObject dialogueInformationPart;
    public GameObject quatityInformationPart;
    public GameObject advantageInformationPart;
    public GameObject upgradeItemForRequest;
    public GameObject shop;



    [Header("UI Stuff")]
    public Text textOfInformation;
    public Image[] quantityImageOfDialogue;
    public Image[] advatageImageOfDialogue;
    public Image coinImageForShop;
    public Text[] textQuantityOfDialogue;
    public Text[] textAdvantageOfDialogue;



    /// <summary>
    /// These hold the balance and price captured at the last item click. clickOnOkButton spends
    /// upgradeReqCoins, so it depends on clickOnItemForUpgrade having run first.
    /// </summary>
    public int totalCoins;
    public int upgradeReqCoins;
    public int moreCoinsRequired;
    /// <summary>
    /// Set only by clickOnItemForUpgrade: 1 means the upgrade is affordable and 2 means it is not.
    /// </summary>
    public int okStatus;



    // Use this for initialization
    void Start()
    {

    }

    #region SETTING STUFF

    public bool checkIsAllItemsUpgraded()
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            // Each item's status is refreshed before it is checked. The loop stops at the first
            // item that is not fully upgraded and logs that item's name. An empty array returns
            // true.
            upgradeItems[i].updateStatusOfUpgrade();
            if (upgradeItems[i].isUpgradedComplete == false)
            {
                Debug.Log(upgradeItems[i].name);
                return false;
            }
        }
        return true;
    }

    public void recommendOption(UpgradeItems upgradeItem)
    {
        for (int i = 0; i < upgradeItems.Length; i++)
        {
            totalCoins = ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
            // The last child of each item works as a marker. It is shown when the balance covers
            // the price and the item still has upgrades left, and hidden otherwise.
            if (totalCoins >= upgradeItems[i].priceOfUpgrade && upgradeItems[i].isUpgradedComplete == false)
            #region ACTION

            {
                upgradeItems[i].transform.GetChild(upgradeItems[i].transform.childCount - 1).gameObject.SetActive(true);
            }

            else
            {
                upgradeItems[i].transform.GetChild(upgradeItems[i].transform.childCount - 1).gameObject.SetActive(false);
            }

            #endregion
        }
    }
    #endregion

    #region BUTTON STUFF
    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        upgradeItemForRequest = upgradedItem;
        totalCoins = ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
        upgradeReqCoins = upgradedItem.GetComponent<UpgradeItems>().priceOfUpgrade;
        // A price equal to the balance counts as affordable. For example, with 100 coins and a
        // price of 150 the else branch runs: moreCoinsRequired is 50 and the text reads "Need 50".
        if (upgradeReqCoins <= totalCoins)
        {

            commonInformationForUpgradedItem();
            okStatus = 1;
        }
        else
        {
            commonInformationForUpgradedItem();
            moreCoinsRequired = upgradeReqCoins - totalCoins;
            textOfInformation.text = "Need " + moreCoinsRequired.ToString();
            dialogueInformationPart.SetActive(true);
            coinImageForShop.gameObject.SetActive(true);
            okStatus = 2;
        }


        // The dialogue opens whichever branch ran; okStatus decides what the OK button does.
        unlockItemDialogue.transform.parent.gameObject.SetActive(true);
        unlockItemDialogue.SetActive(true);
        unlockItemDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            unlockItemDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });

    }

    public void clickOnCrossButtn()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        unlockItemDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            // Every information part and the coin image are hidden on close, so the next click
            // shows only the parts it turns on. Only the parent is deactivated here.
            unlockItemDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() => {
                unlockItemDialogue.transform.parent.gameObject.SetActive(false);
                advantageInformationPart.SetActive(false);
                quatityInformationPart.SetActive(false);
                dialogueInformationPart.SetActive(false);
                coinImageForShop.gameObject.SetActive(false);

            });
        });
    }


    public void clickOnOkButton()
    {
        // The close animation starts first, and the purchase or shop opening below runs straight
        // away without waiting for it.
        clickOnCrossButtn();
        if (okStatus == 1)
        {
            ItemsEconomy.instance.SUBTRACT_TOTAL_COINS_OF_GAME(upgradeReqCoins);

            levelManager.showCoins();

            // Hides the same last-child marker that recommendOption uses, then lets the item apply
            // its upgrade.
            upgradeItemForRequest.transform.GetChild(upgradeItemForRequest.transform.childCount-1).gameObject.SetActive(false);
            upgradeItemForRequest.GetComponent<UpgradeItems>().upgradeClickedItem();

        }
        else
        {

            // Any okStatus other than 1 opens the shop with the same pop scale.
            shop.transform.parent.gameObject.SetActive(true);
            shop.SetActive(true);
            shop.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                shop.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
    }


    public void commonInformationForUpgradedItem()
    {
        // Each part is filled only when the item provides sprites. Indexes 0 and 1 are read, so a
        // non-empty array needs at least two entries.
        if (upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage.Length > 0)
        {
            quatityInformationPart.SetActive(true);
            quantityImageOfDialogue[0].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage[0];
            quantityImageOfDialogue[1].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityImage[1];
            textQuantityOfDialogue[0].text = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityFrom.ToString();
            textQuantityOfDialogue[1].text = upgradeItemForRequest.GetComponent<UpgradeItems>().quantityTo.ToString();
        }

        if (upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage.Length > 0)
        {
            advantageInformationPart.SetActive(true);
            advatageImageOfDialogue[0].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage[0];
            advatageImageOfDialogue[1].sprite = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageImage[1];
            textAdvantageOfDialogue[0].text = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageFrom.ToString();
            textAdvantageOfDialogue[1].text = upgradeItemForRequest.GetComponent<UpgradeItems>().advantageTo.ToString();
        }

    }


    /// <summary>
    /// Closes the screen that holds this manager by hiding its parent.
    /// </summary>
    public void clickOnContineuButton()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        transform.parent.gameObject.SetActive(false);
    }
    #endregion
}
