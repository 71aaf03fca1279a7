/*
 * Puts fried portions into the first holder that is free and unlocked and destroys a portion when
 * none is available, plays a one-time tutorial hint the first time fries are placed, and upgrades
 * every holder along with the game manager's fryer.
 */
using UnityEngine;

public class FriesHolderManager : MonoBehaviour
{
    [Header("Managers")]
    public GameManager gameManager;

    [Header("Scripts")]
    public FriesHolder[] friesHolders;

  

    public void placeFriessOnTable(GameObject fries) {
        for (int i = 0; i < friesHolders.Length; i++) {
            if (friesHolders[i].isFree && !friesHolders[i].isLocked) {
                friesHolders[i].placeFriesOnPosition(fries);
                // The hint runs only once the fries tutorial flag is 1, and setting the clicked
                // flag here stops it from playing again.
                if(PlayerPrefs.GetInt(GameConstants.friesClickedToturial, 0) == 0 
                    && (PlayerPrefs.GetInt(GameConstants.friesToturial, 0) == 1))
                {
                    PlayerPrefs.SetInt(GameConstants.friesClickedToturial, 1);
                    Tutorial.instance.offTutorial();
                    Tutorial.instance.MoveHandOnPositionAndClick(friesHolders[i].gameObject);
                    Tutorial.instance.typeWordOnDialogueOfCharacter(gameManager.tutorialStrings[12], 7);
                }
                
                return;
            }
        }
        Destroy(fries);
    }

    public void upgradeFriesHolder()
    {
        for (int i = 0; i < friesHolders.Length; i++)
        {
            friesHolders[i].upgradeItem();
        }

        gameManager.upgradeFryer();
    }


 
  
}
