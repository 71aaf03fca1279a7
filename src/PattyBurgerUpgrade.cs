/*
 * Four-stage burger upgrade card whose stages are PlayerPrefs flags named by the patty-burger key
 * plus a stage digit. updateStatusOfUpgrade checks the flags in ascending order, each match
 * overwriting the last, and sets price, fixed before/after values and sprites.
 * changeStatusOfUpgradeItem then shows the price or the finished state and notifies the manager. A
 * purchase also writes the same stage flag for meat patty, sauce and vegetables.
 */
using UnityEngine;
using UnityEngine.UI;
public class PattyBurgerUpgrade : UpgradeItems
{
    // Use this for initialization
    void Start()
    {

        updateStatusOfUpgrade();
    }


    public override void updateStatusOfUpgrade()
    {
        // This class never writes key "0", so while it is unset this base stage runs first on
        // every rebuild and later matches overwrite it.
        if ((PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "0", 0) == 0))
        {

            unlockedNumber = 1;
            priceOfUpgrade = 500;
            advantageFrom = 14;
            advantageTo = 18;
            quantityFrom = 1;
            quantityTo = 1;
            changeStatusOfUpgradeItem(false);

        }
        // Swaps every quantity and advantage sprite. advantageImage and both change arrays must be
        // at least as long as quantityImage.
        if ((PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "1", 0) == 1))
        {
            unlockedNumber = 2;
            priceOfUpgrade = 800;
            for (int i = 0; i < quantityImage.Length; i++)
            {
                quantityImage[i] = changeQuantityImage[i];
                advantageImage[i] = changeAdvantageImage[i];
            }
            advantageFrom = 18;
            advantageTo = 26;
            quantityFrom = 1;
            quantityTo = 1;
            changeStatusOfUpgradeItem(false);


        }
        if ((PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "2", 0) == 1))
        {

            unlockedNumber = 3;
            priceOfUpgrade = 1200;
            // Starts at index 2, so entries 0 and 1 keep what the stage 2 block set when that flag
            // is also present.
            for (int i = 2; i < quantityImage.Length; i++)
            {
                Debug.Log(i + "patty change");
                quantityImage[i] = changeQuantityImage[i];
                advantageImage[i] = changeAdvantageImage[i];
            }

            advantageFrom = 26;
            advantageTo = 35;
            quantityFrom = 1;
            quantityTo = 1;
       changeStatusOfUpgradeItem(false);

        }


        // Final stage: the 1000 price is set but stays hidden, because the finished state hides
        // the price text and disables the button.
        if ((PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "3", 0) == 1))
        {

            unlockedNumber = 4;
            priceOfUpgrade = 1000;
      
            changeStatusOfUpgradeItem(true);

        }

    }


    private void changeStatusOfUpgradeItem(bool status)
    {
        Debug.Log(unlockedNumber);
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

        // Example: at stage 2 this writes the four flags ending in "2", and the rebuild lands on
        // stage 3 with price 1200.
        PlayerPrefs.SetInt(GameConstants.upgradePattyBurger + unlockedNumber, 1);

        PlayerPrefs.SetInt(GameConstants.meatPattyUpgraded + unlockedNumber, 1);
        PlayerPrefs.SetInt(GameConstants.sauceUpgraded + unlockedNumber, 1);
        PlayerPrefs.SetInt(GameConstants.unlockVegitables + unlockedNumber, 1);

        updateStatusOfUpgrade();



    }




}
