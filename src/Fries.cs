/*
 * A cooked fries item: once placed in a FriesHolder, it serves itself on tap at the current fries
 * price and frees its holder when served.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Fries : OrderServingScript {

    [Header("Manager")]
    public GameManager gameManager;
    
    [Header("Scripts")]
    public FriesHolder friesHolder;
    public Fryer fryer;

    public Sprite[] upgradedImage;

    [Header("Other Variables")]
    public int priceOfItem;
    public int unlockNumber;

    void Start() {
        // The coins upgrade sets the price to 15, but a later upgradeItem call with a tier flag
        // set overwrites it with 8 or 10.
        if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets + GameConstants.coinsUpgraded,0) == 1) { 
            ItemsEconomy.instance.PRICE_OF_FRIES = 15;
        }
    }

    public void upgradeItem() {
        if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets +"1",0) == 1){
            transform.GetComponent<Image>().sprite = upgradedImage[0];
            ItemsEconomy.instance.PRICE_OF_FRIES = 8;
        }
        // Both tiers are checked in order, so with both flags set tier 2 wins, using sprite 1 and
        // price 10.
        if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets +"2",0) == 1){
            transform.GetComponent<Image>().sprite = upgradedImage[1];
            ItemsEconomy.instance.PRICE_OF_FRIES = 10;
        }
    }

    public override void OnPointerClick(PointerEventData eventData) {
         // Fries still flying to a holder have no friesHolder yet, so taps on them are ignored.
         if(friesHolder!= null )
        {
            if(PlayerPrefs.GetInt(GameConstants.friesClickedToturial,0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            // The price is copied at click time, so any upgrade change applies to the next serve.
            PRICE_OF_SERVING_ITEM = ItemsEconomy.instance.PRICE_OF_FRIES;
            gameManager.clickedOnItemForServing(gameObject);
        }
    }

    public override void onServingAction() {
        friesHolder.isFree = true;
        Destroy(gameObject);
    }
}
