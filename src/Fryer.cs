/*
 * A tap-to-cook fryer. A tap while it is clickable and free starts one cycle, during which a fill
 * timer runs for ItemsEconomy.TIMER_OF_FRYER seconds. At the end of the cycle it spawns
 * firesToMake copies of the fries template and passes each one to GameManager for placement.
 * upgradeItem swaps the visuals and forwards the upgrade to the template, so later copies carry
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Fryer : TappingItems {

    [Header("Managers")]
    public GameManager gameManager;

    [Header("GameObjects")]
    public GameObject fires;
    public GameObject friesClone;
    public GameObject[] thingsToOn;
    public GameObject friesInFryer;
    public GameObject timer;
    
    [Header("Other Variables")]
    public bool isFree;
    public bool isWorking;
    public int firesToMake;
    public Sprite upgradeImage;
    

    void Start()
    {

    }

    public void startFryer() {
        // isWorking blocks a second cycle until the current one finishes.
        if(!isWorking) {
            SoundManager._instance.boilingSound(1);
            isWorking = true;
            for(int i = 0; i < thingsToOn.Length; i++) {
                thingsToOn[i].SetActive(true);
            }
            // The fill is reset to 0 so each cycle's timer starts empty.
            timer.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            timer.SetActive(true);
            timer.transform.DOScale(new Vector3(1.1f,1.1f,1.1f),0.2f).OnComplete (()=>{
                timer.transform.DOScale(new Vector3(0.9f,0.9f,0.9f),0.2f);
            });
            timer.transform.GetChild(0).GetComponent<Image>().DOFillAmount(1,ItemsEconomy.instance.TIMER_OF_FRYER).OnComplete(()=>{
                timer.transform.DOScale (new Vector3 (0.7f, 0.7f, 0.7f), 0.1f).OnComplete (()=>{
				timer.SetActive (false);
			});
            });


            // This tween's OnComplete fires after the same duration as the timer fill and ends the
            // cycle.
            transform.DOScale(Vector3.one,ItemsEconomy.instance.TIMER_OF_FRYER).OnComplete (()=>{
                isWorking = false;
                for(int i = 0; i < thingsToOn.Length; i++) {
                    thingsToOn[i].SetActive(false);
                }
                SoundManager._instance.fryingCompleteSound(1);
                for (int i = 0; i < firesToMake; i++) {
                    // Each copy is parented to the fryer at half scale with its native sprite
                    // size; friesClone holds only the last copy made.
                    friesClone = Instantiate (fires, fires.transform.position, Quaternion.identity);
                    friesClone.transform.SetParent(transform);
                    friesClone.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
                    friesClone.GetComponent<Image> ().SetNativeSize ();
                    friesClone.SetActive (true);
                    gameManager.sendfriesOnPositions(friesClone);
                }
                   
            });
        }
    }

    public void upgradeItem() { 
        if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets +"1",0) == 1) {
            transform.GetComponent<Image>().sprite = upgradeImage;
            friesInFryer.GetComponent<Image>().enabled = false;
             for(int i = 0; i < thingsToOn.Length; i++) {
                if(thingsToOn[i].GetComponent<Image>() != null) {
                    thingsToOn[i].GetComponent<Image>().enabled = false;
                }
            }
            // Instantiate copies the template's state, so fries made after this carry the upgraded
            // sprite.
            fires.GetComponent<Fries>().upgradeItem();
        }
    }

    public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData) {
        if(isClickable && isFree) {
            Tutorial.instance.offTutorial();
            SoundManager._instance.itemTapSound(1);
            startFryer();
        }
    }
}
