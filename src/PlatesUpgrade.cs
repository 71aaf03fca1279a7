/*
 * Three-stage plates upgrade card whose stages are PlayerPrefs flags named by the plates key plus
 * a stage digit. It sets only quantity values and leaves the advantage fields as they are.
 * updateStatusOfUpgrade reads the flags in ascending order, so the highest set flag wins.
 * changeStatusOfUpgradeItem then shows the price or the finished state and notifies the manager.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlatesUpgrade : UpgradeItems
{
    // Use this for initialization
    void Start()
    {


        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {

        // This class never writes key "0", so this base stage is applied first on every rebuild
        // and then overwritten by any later match.
        if ((PlayerPrefs.GetInt(GameConstants.unlockPlates + "0", 0) == 0))
        {

            unlockedNumber = 1;
            priceOfUpgrade = 200;
            quantityFrom = 2;
            quantityTo = 3;
            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockPlates + "1", 0) == 1))
        {
            unlockedNumber = 2;
            priceOfUpgrade = 500;
            quantityFrom = 3;
            quantityTo = 4;

            changeStatusOfUpgradeItem(false);

        }
        if ((PlayerPrefs.GetInt(GameConstants.unlockPlates + "2", 0) == 1))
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
        
        // Example: at stage 2 this sets key "2", and the rebuild reaches the finished stage 3.
        PlayerPrefs.SetInt(GameConstants.unlockPlates + unlockedNumber, 1);
        updateStatusOfUpgrade();



    }




}
