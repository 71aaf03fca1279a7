/*
 * A slot for one fries item: placeFriesOnPosition claims the slot, animates the fries in and links
 * them back, so serving them frees the slot.
 */
using UnityEngine;
using DG.Tweening;

public class FriesHolder : MonoBehaviour {

    [Header("Managers")]
    public FriesHolderManager friesHolderManager;

    [Header("Posiitons")]
    public Transform movePosition;
    
    
    [Header("Other Variables")]
    public bool isFree;
    public bool isLocked;
    public int unlockedNumber;
    public float scaleOfItem;
    public float timeToReach;
    
    
    
    void Start() {
         
    }

    public void upgradeItem() {
        // The key is the fries-packets prefix plus unlockedNumber, so a holder numbered 2 unlocks
        // on the flag that Fries.upgradeItem treats as tier 2; this path never relocks a holder.
        if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets +unlockedNumber,0) == 1) {
            isLocked = false;
        }
    }

    public void placeFriesOnPosition(GameObject fries) {
        isFree = false;
        fries.GetComponent<Fries> ().friesHolder = this;
        fries.transform.DOScale (new Vector3 (scaleOfItem, scaleOfItem, scaleOfItem), 0.4f);
        fries.transform.DOMove (movePosition.position,0.2f).OnComplete(()=> {
            fries.transform.DOMove (transform.position,timeToReach).OnComplete(()=>{
                fries.transform.SetParent (transform);
            });
        });
    }
}
