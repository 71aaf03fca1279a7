/*
 * Shows the boost as unlocked when its saved flag is set. boostItem saves the auto-customer flag,
 * which Customer reads only in Start, so customers started afterwards skip the patience countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomerBoost : Boosts {

    void Start() {
        if(PlayerPrefs.GetInt(GameConstants.levelNumber+16,0) == 1)
        {
            transform.GetComponent<Image>().sprite = changeImage;
            unlocked = true;
        }
        else
        {
            unlocked = false;
        }
    }


    public override void boostItem() {
        PlayerPrefs.SetInt(GameConstants.autoOfCustomer,1);
        transform.GetChild(0).gameObject.SetActive(true);
    }
    void Update() {
        
    }
}
