/*
 * Three-stage juicer upgrade card whose stages are PlayerPrefs flags named by the juice-glass key
 * plus a stage digit. updateStatusOfUpgrade rebuilds price, before/after numbers and sprites from
 * those flags. changeStatusOfUpgradeItem then shows either the price or the finished badge and
 * notifies the manager. upgradeClickedItem sets the flag for the current stage, cuts the juicer
 * timer and rebuilds.
 */
using UnityEngine;
using UnityEngine.UI;
public class JuicerMachineUpgrade : UpgradeItems
{
    public GlassCoinsUpgrade glassCoinsUpgrade;
    public Sprite upgradedGlass;
    // Use this for initialization
    void Start()
    {


        updateStatusOfUpgrade();
    }


    public override void updateStatusOfUpgrade()
    {
        // This class never writes key "0"; while it is unset, the default 0 makes this base block
        // run on every rebuild. Later matching blocks then overwrite its values, so the highest
        // set flag decides the stage.
        if ((PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses + "0", 0) == 0))
        {

            unlockedNumber = 1;
            priceOfUpgrade = 400;
            advantageFrom = ItemsEconomy.instance.TIMER_OF_JUICER;
            advantageTo = ItemsEconomy.instance.TIMER_OF_JUICER - 2;
            quantityFrom = 1;
            quantityTo = 2;
            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses + "1", 0) == 1))
        {
            unlockedNumber = 2;
            priceOfUpgrade = 800;
            for (int i = 0; i < quantityImage.Length; i++)
            {
                quantityImage[i] = changeQuantityImage[i];
                advantageImage[i] = changeAdvantageImage[i];
            }
            advantageFrom = ItemsEconomy.instance.TIMER_OF_JUICER;
            advantageTo = ItemsEconomy.instance.TIMER_OF_JUICER - 2;
            quantityFrom = 2;
            quantityTo = 3;
            glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);
            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses + "2", 0) == 1))
        {

            unlockedNumber = 3;
            priceOfUpgrade = 300;
            // Stage 3 takes the glass sprite from changeQuantityImage[1], so that array needs at
            // least two entries.
            upgradedGlass = changeQuantityImage[1];
            glassCoinsUpgrade.changeGlassUpgradeImages(upgradedGlass);

            changeStatusOfUpgradeItem(true);

        }



    }


    private void changeStatusOfUpgradeItem(bool status)
    {
        // upgradeImages is indexed by stage minus one, so it needs one entry for each of the three
        // stages.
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

        PlayerPrefs.SetInt(GameConstants.unlockJuiceGlasses + unlockedNumber, 1);
        // Example: with a timer of 10, stage 1 shows 10 to 8. After this click the timer is 8, so
        // the rebuilt stage 2 shows 8 to 6.
        ItemsEconomy.instance.TIMER_OF_JUICER = ItemsEconomy.instance.TIMER_OF_JUICER - 2;

        updateStatusOfUpgrade();



    }




}
