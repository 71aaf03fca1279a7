/*
 * Three-stage upgrade card whose stages are PlayerPrefs flags named by the rice key plus a stage
 * digit. It shows the rice price rising by 5. updateStatusOfUpgrade checks the flags in ascending
 * order, so the highest set flag decides price and sprites. changeStatusOfUpgradeItem then shows
 * the price or the finished state and notifies the manager. A purchase writes only the next flag
 * and leaves the rice price unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class PattyMeatUpgrade : UpgradeItems
{
    // Use this for initialization
    void Start()
    {


        updateStatusOfUpgrade();
    }


    public override void updateStatusOfUpgrade()
    {
        // This class never writes key "0", so this block runs on every rebuild while that key is
        // unset. Example: a rice price of 20 shows 20 to 25.
        if ((PlayerPrefs.GetInt(GameConstants.riceUpgraded + "0", 0) == 0))
        {

            unlockedNumber = 1;
            priceOfUpgrade = 600;
            advantageFrom = ItemsEconomy.instance.PRICE_OF_RICE;
            advantageTo = ItemsEconomy.instance.PRICE_OF_RICE + 5;
            quantityFrom = 1;
            quantityTo = 1;
            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.riceUpgraded + "1", 0) == 1))
        {
            unlockedNumber = 2;
            priceOfUpgrade = 1000;
            for (int i = 0; i < quantityImage.Length; i++)
            {
                quantityImage[i] = changeQuantityImage[i];
                advantageImage[i] = changeAdvantageImage[i];
            }
            advantageFrom = ItemsEconomy.instance.PRICE_OF_RICE;
            advantageTo = ItemsEconomy.instance.PRICE_OF_RICE + 5;
            quantityFrom = 1;
            quantityTo = 1;
            changeStatusOfUpgradeItem(false);

        }
        // Final stage: its 900 price is set but stays hidden once the finished state is shown.
        if ((PlayerPrefs.GetInt(GameConstants.riceUpgraded + "2", 0) == 1))
        {

            unlockedNumber = 3;
            priceOfUpgrade = 900;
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

        // unlockedNumber is the current stage, so stage 1 writes key "1" and the rebuild moves to
        // stage 2 at price 1000.
        PlayerPrefs.SetInt(GameConstants.riceUpgraded + unlockedNumber, 1);

        updateStatusOfUpgrade();



    }




}
