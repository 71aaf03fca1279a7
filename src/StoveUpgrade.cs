/*
 * Three-stage stove upgrade card whose stages are PlayerPrefs flags named by the stoves key plus a
 * stage digit. updateStatusOfUpgrade reads the flags in ascending order, so the highest set flag
 * wins, and fills the price, stove count and a cooking-time cut. changeStatusOfUpgradeItem then
 * shows the price or the finished state and notifies the manager. A purchase writes only the next
 * flag and changes no timer.
 */
using UnityEngine;
using UnityEngine.UI;
public class StoveUpgrade : UpgradeItems
{

    // Use this for initialization
    void Start()
    {



        updateStatusOfUpgrade();
    }


    public override void updateStatusOfUpgrade()
    {
        // This class never writes key "0", so this stage 1 block runs on every rebuild before
        // later blocks overwrite it.
        if ((PlayerPrefs.GetInt(GameConstants.unlockStoves + "0", 0) == 0))
        {

            unlockedNumber = 1;
            priceOfUpgrade = 300;
            advantageFrom = ItemsEconomy.instance.TIMER_OF_COOKING_PATTY_STOVE;
            advantageTo = ItemsEconomy.instance.TIMER_OF_COOKING_PATTY_STOVE - 2;
            quantityFrom = 2;
            quantityTo = 3;

            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockStoves + "1", 0) == 1))
        {
            // Stage 2 reports the sausage timer instead of the patty timer: a sausage time of 9
            // shows 9 to 6.
            unlockedNumber = 2;
            priceOfUpgrade = 700;
            advantageFrom = ItemsEconomy.instance.TIMER_OF_COOKING_SAUSAGES_STOVE;
            advantageTo = ItemsEconomy.instance.TIMER_OF_COOKING_SAUSAGES_STOVE - 3;
            quantityFrom = 3;
            quantityTo = 4;

            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockStoves + "2", 0) == 1))
        {

            unlockedNumber = 3;
            priceOfUpgrade = 300;

            changeStatusOfUpgradeItem(true);

        }



    }


    private void changeStatusOfUpgradeItem(bool status)
    {
        transform.GetComponent<Image>().sprite = upgradeImages[unlockedNumber - 1];
        if (status)
        {
            finishUpgradeImage.gameObject.SetActive(true);
            coinsInfoText.gameObject.SetActive(false);
            GetComponent<Button>().enabled = false;
            isUpgradedComplete = true;
        }

        else
        {
            finishUpgradeImage.gameObject.SetActive(false);
            coinsInfoText.gameObject.SetActive(true);
            coinsInfoText.text = priceOfUpgrade.ToString();
            isUpgradedComplete = false;


        }
        upgradeItemsManager.recommendOption(this);





    }
    public override void upgradeClickedItem()
    {
        
        PlayerPrefs.SetInt(GameConstants.unlockStoves + unlockedNumber, 1);

        updateStatusOfUpgrade();


    }




}
