/*
 * Drives one reusable customer through a visit. sendCustomerWithOrder resets state, walks the
 * customer to a CustomerStayPosition and copies the order. openOrderBox then shows the order
 * sprites and starts a once-per-second patience countdown. Each served dish calls gotFood, which
 * ends the visit only when every order slot is inactive; it then animates the coin reward, reports
 * it to CustomerManager and leaves. A timeout instead ends the countdown with isTimeOut set. Both
 * paths go through quitCustomer and sendNextCustomer, which hide the object, free the stay
 * position and ask CustomerManager for the next customer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Customer : MonoBehaviour {

    [Header("Manager")]
    public CustomerManager customerManager;
    /// <summary>
    /// Must be set before sendCustomerWithOrder, because sendNextCustomer nulls it after freeing
    /// the spot; its timings drive both the walk-in and the walk-out tweens.
    /// </summary>
    public CustomerStayPosition customerStayPosition;

    [Header("GameObjects")]
    public GameObject orderBox;
    /// <summary>
    /// Order slots matched by index to orderID, so there must be at least as many slots as ordered
    /// IDs; a visit ends only when all slots are inactive.
    /// </summary>
    public GameObject[] orders;
    public GameObject coinsParticles;
    public GameObject body;

    [Header("Positions")]
    public Transform[] positionsOfCustomer;
    /// <summary>
    /// Index 0 is the target image's resting point; indices 1 and 2 are the two legs of its reward
    /// flight in gotFood.
    /// </summary>
    public Transform[] positionsOfMoveTargetImages;
    /// <summary>
    /// Index 0 is where the coin text floats to, and index 1 is where it is snapped back for reuse.
    /// </summary>
    public Transform[] textPositions;

    [Header("UI Stuff")]
    public Image patienceBar;
    public Image targetedImage;
    public Text coinsText;
    public Sprite[] imagesOfTarget;
    /// <summary>
    /// Index 0 is shown on arrival, index 1 after each served dish, and index 2 once patience drops
    /// to half.
    /// </summary>
    public Sprite[] bodySprites;

    [Header("Other Variables")]
    public List<string> orderID;
    /// <summary>
    /// Seconds of patience left; resetThing refills it from totalTime, and each tick of the
    /// countdown lowers it by one.
    /// </summary>
    public float timeOfCustomer;
    public bool isTimeOut;
    public bool isWaiting;
    public bool isSent;
    public bool isAngery;
    public bool isMan;
    public int rewardOfItems;
    /// <summary>
    /// Indexes imagesOfTarget; value 2 shows the target image from arrival, and gotFood hides it if
    /// the customer got angry.
    /// </summary>
    public int targetedNumber;
    public int dishesServed;
    public int totalTime;
    /// <summary>
    /// When set, the countdown loop never runs, so the customer waits without draining patience or
    /// timing out.
    /// </summary>
    public bool isAutoOn;
    /// <summary>
    /// Handle of the running countdown, kept so it can be stopped before a restart or when the
    /// visit ends.
    /// </summary>
    public Coroutine timerCoroutineOfCustomer;

    /// <summary>
    /// The flag is read once per component, so a change saved after Start does not reach this
    /// customer.
    /// </summary>
    void Start() {
        if(PlayerPrefs.GetInt(GameConstants.autoOfCustomer,0) == 1) {
            isAutoOn = true;
        }
        else {
            isAutoOn = false;
        }
    }

    /// <summary>
    /// Only stores the value; it takes effect at the next resetThing, so call it before
    /// sendCustomerWithOrder.
    /// </summary>
    public void setTimeOfCustomer(int setTimer) {
        totalTime = setTimer;
    }

    public void sendCustomerWithOrder(List<string> orderIDs,int targetedObjectNumber) {
        // Resetting first also reactivates the object and its Animator, so the walk-in animation
        // plays.
        resetThing();
        body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[0];
		targetedNumber = targetedObjectNumber; 
		targetedImage.enabled = false; 
		targetedImage.sprite = imagesOfTarget [targetedObjectNumber]; 
		if (targetedObjectNumber == 2) {
			targetedImage.enabled = true;
		}
        // The Animator runs only while walking; the order box opens once the customer has arrived.
        transform.DOMove(customerStayPosition.transform.position,customerStayPosition.timeToReachPosition).OnComplete (()=>{
            body.GetComponent<Animator>().enabled = false;
            openOrderBox();
        });
        // The IDs are copied right away, before the walk tween completes, so they are in place
        // when openOrderBox reads them; copying also keeps later changes to the caller's list away
        // from this customer.
        for(int i = 0; i < orderIDs.Count; i++) {
            orderID.Add(orderIDs[i]);
        }
    }


    public void openOrderBox() {
        orderBox.SetActive(true);
        // Pops the box to 1.1 and back to 1 (0.2 s each) before filling it and starting the
        // patience timer.
        orderBox.transform.DOScale(new Vector3(1.1f,1.1f,1.1f),0.2f).OnComplete(()=>{
            orderBox.transform.DOScale(Vector3.one,0.2f).OnComplete(()=>{
                loadOrders();
                
                // Stopping any earlier countdown keeps one timer per customer, so patience never
                // drops twice per second.
                if(timerCoroutineOfCustomer != null)
                {
                    StopCoroutine(timerCoroutineOfCustomer);
                }
                timerCoroutineOfCustomer = StartCoroutine(startTimerOfCustomer());
            });
        });
    }

    /// <summary>
    /// For each ordered ID, activates the slot with the same index and loads its sprite from the
    /// folder of the highest unlocked tier, checked from the top tier down, with GameImages as the
    /// fallback. For example, A1 with the patty tier 2 flag set but not tier 3 loads Upgrade Images
    /// 2/A1. An ID that matches no branch still activates its slot, which keeps its existing
    /// sprite.
    /// </summary>
    void loadOrders() {
        for(int i = 0; i < orderID.Count; i++) {
            orders[i].SetActive(true);
            if(orderID[i].Equals("A1") || orderID[i].Equals("A2")) {
                if(PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "3",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 3/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "2",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 2/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + "1",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images/"+orderID[i]);
                }
                else {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                }

                // Each item family starts a tutorial only the first time it is ordered, because
                // the saved flag is set before the tutorial call.
                if(PlayerPrefs.GetInt(GameConstants.pattyToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.pattyToturial,1);
                    customerManager.pattyStoveTutorial();
                }
                
            }
            else if(orderID[i].Equals("B1") || orderID[i].Equals("B2")) {
                if(PlayerPrefs.GetInt(GameConstants.upgradeHotDogBurger + "3",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 3/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.upgradeHotDogBurger + "2",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 2/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.upgradeHotDogBurger + "1",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images/"+orderID[i]);
                }
                else {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                }
                if(PlayerPrefs.GetInt(GameConstants.sausagesToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.sausagesToturial,1);
                    customerManager.sausagesStoveTutorial();
                }
            }
            else if(orderID[i].Equals("C1")) {
                if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets + "2",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 2/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.unlockFriesPackets + "1",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images/"+orderID[i]);
                }
                else {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                }
                if(PlayerPrefs.GetInt(GameConstants.friesToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.friesToturial,1);
                    customerManager.playTutorialForFryer();
                }
            }
            else if(orderID[i].Equals("D1")) {
                Debug.Log(PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses + "1",0) + " " + PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses+"2",0));
                if(PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses+"2",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 2/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.unlockJuiceGlasses+"1",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images/"+orderID[i]);
                }
                else {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                }
                if(PlayerPrefs.GetInt(GameConstants.coldDrinkToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.coldDrinkToturial,1);
                    customerManager.playTutorialForColdDrinkMachine();
                }
            }
            else if(orderID[i].Equals("E1")) {
                if(PlayerPrefs.GetInt(GameConstants.riceUpgraded + "2",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images 2/"+orderID[i]);
                }
                else if(PlayerPrefs.GetInt(GameConstants.riceUpgraded + "1",0) == 1) {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("Upgrade Images/"+orderID[i]);
                }
                else {
                    orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                }
                if(PlayerPrefs.GetInt(GameConstants.riceToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.riceToturial,1);
                    customerManager.playTutorialForPattyBun();
                }
            }
            else if(orderID[i].Equals("F1")) {
                // F1 has no upgrade tiers and always uses the base image.
                orders[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("GameImages/"+orderID[i]);
                if(PlayerPrefs.GetInt(GameConstants.noodlesToturial,0) == 0) {
                    PlayerPrefs.SetInt(GameConstants.noodlesToturial,1);
                    customerManager.playTutorialForSausagesBun();
                }
            }
        }
    }


    /// <summary>
    /// Counts the dishes handed over in this visit; gotFood reports the total to CustomerManager,
    /// and resetThing sets it back to 0.
    /// </summary>
    public void getDishesAndSet() {
        dishesServed += 1;
    }

    /// <summary>
    /// The happy reaction plays on every serve, but the visit ends only when no order slot is still
    /// active.
    /// </summary>
    public void gotFood() {
        happySound();
        body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[1];
        for(int i = 0; i < orders.Length; i++) {
            if(orders[i].activeSelf) {
                return;
            }
        }
        
        // Stopping the countdown here keeps a late timeout from ending a visit that is already
        // being paid out.
        if(timerCoroutineOfCustomer != null) {
            StopCoroutine(timerCoroutineOfCustomer);
        }
        customerManager.removecustomerFromList(this);

        coinsParticles.SetActive(true);
        SoundManager._instance.coinsAddSound(1f);
        if(targetedNumber == 0) {
            coinsParticles.SetActive(true);
        }
		// A customer with target 2 who got angry loses the target image; every other customer
		// shows it for the reward flight.
		if (targetedNumber == 2 && isAngery) {
			targetedImage.enabled = false; 
		} else {
			targetedImage.enabled = true; 
		}
        coinsText.text = "+" + rewardOfItems.ToString();
        coinsText.enabled = true;
        // The coin text fades and floats for 1 s, then is hidden, restored to full alpha and
        // snapped back, ready for the next visit.
        coinsText.DOFade (0, 1);
        coinsText.transform.DOMove(textPositions[0].position,1f).OnComplete(()=>{
            coinsText.enabled = false;
            coinsText.DOFade (1, 0);
            coinsText.transform.DOMove(textPositions[1].position,0);
        });
		// The target image flies in two legs (0.2 s, then 0.4 s). Only after that is the reward
		// reported and the customer sent off, so leaving starts about 0.6 s after the last dish.
		targetedImage.transform.DOMove (positionsOfMoveTargetImages [1].position, 0.2f).OnComplete(()=>{
			targetedImage.transform.DOMove (positionsOfMoveTargetImages [2].position, 0.4f).OnComplete(()=>{
				customerManager.getAndSetTargetesThing (rewardOfItems,dishesServed,isAngery);
				targetedImage.enabled = false;
				targetedImage.transform.DOMove (positionsOfMoveTargetImages [0].position, 0.1f);
                quitCustomer();
			});
		});
    }

    /// <summary>
    /// Shared exit path for customers who were served and customers who timed out.
    /// </summary>
    public void quitCustomer() {
        isWaiting = false;
        // All slots and their children are hidden, so the next visit starts with empty slots,
        // which the check in gotFood relies on.
        for(int i = 0; i < orders.Length; i++) {
            orders[i].SetActive(false);
            for(int child = 0; child < orders[i].transform.childCount; child++) {
                orders[i].transform.GetChild(child).gameObject.SetActive(false);
            }
        }
        offPatienceBar();
        orderBox.transform.DOScale(new Vector3(1.1f,1.1f,1.1f),0.2f).OnComplete(()=>{
            orderBox.transform.DOScale(Vector3.one,0.2f).OnComplete(()=>{
                orderBox.SetActive(false);
                body.GetComponent<Animator>().enabled = true;
                // The customer walks out with the Animator running, is hidden, and is snapped to
                // positionsOfCustomer[1] for its next entry before the manager is asked for
                // another customer.
                transform.DOMove(positionsOfCustomer[0].position,customerStayPosition.timeToOutPosition).OnComplete(()=>{
                    body.GetComponent<Animator>().enabled = false;
                    transform.gameObject.SetActive(false);
                    coinsParticles.SetActive(false);
                    transform.DOMove(positionsOfCustomer[1].position,0);   
                    sendNextCustomer();
                });
            });
        });
    }

    public void angrySound(){
        if(isMan){
            SoundManager._instance.maleAngrySound(1f);
        }else{
            SoundManager._instance.femaleAngrySound(1f);
        }
    }

     public void waitSound(){
        if(isMan){
            SoundManager._instance.maleWaitingSound(1f);
        }else{
            SoundManager._instance.femaleWaitingSound(1f);
        }
    }

     public void happySound(){
        if(isMan){
            SoundManager._instance.maleHappySound(1f);
        }else{
            SoundManager._instance.femaleHappySound(1f);
        }
    }

    /// <summary>
    /// The null check frees the stay position only once, even if this runs again before a new
    /// position is assigned.
    /// </summary>
    public void sendNextCustomer() {
        if(customerStayPosition != null) {
            customerStayPosition.isOccupied = false;
            customerManager.customerStayPositionIsFree();
            customerStayPosition = null;
        }
        
        isSent = false;
        orderID.Clear();
        // isTimeOut picks which CustomerManager callback brings in the next customer.
        if(isTimeOut) {
            customerManager.timeOutSendNextCustomer();
        }else {
            if(timerCoroutineOfCustomer != null) {
                StopCoroutine(timerCoroutineOfCustomer);
            }
            customerManager.customerServedSendNextCustomer();
           
        }
    }

    /// <summary>
    /// Counts down once per second. halfTime is fixed at the start, so anger begins at half the
    /// starting patience. With totalTime 20, halfTime is 10: the customer turns angry after 10
    /// ticks and times out after 20. With totalTime 0, the customer is angry and times out at once.
    /// </summary>
    IEnumerator startTimerOfCustomer() {
        float halfTime = timeOfCustomer / 2;
        isWaiting = true;
        patienceBar.transform.parent.gameObject.SetActive(true);
        if (!isAutoOn)
        {
            // The bar drains smoothly over the whole starting time, while the loop below works in
            // whole seconds.
            patienceBar.DOFillAmount(0, timeOfCustomer);
            while (true)
            {
                if (halfTime >= timeOfCustomer)
                {
                    // The sounds play only on the first angry tick; the sprite and the hidden
                    // target are reapplied on every tick after that.
                    if (!isAngery)
                    {
                        angrySound();
                        SoundManager._instance.wrongPickSound(1f);
                    }
                    body.transform.GetChild(1).GetComponent<Image>().sprite = bodySprites[2];
                    isAngery = true;
                    targetedImage.enabled = false;
                }

                if (timeOfCustomer <= 0)
                {
                    break;
                }
                yield return new WaitForSeconds(1f);
                timeOfCustomer -= 1;
            }
            // Timing out sets isTimeOut, so sendNextCustomer calls timeOutSendNextCustomer.
            angrySound();
            isTimeOut = true;
            quitCustomer();
        }
    }

    public void offPatienceBar() {
        patienceBar.transform.parent.gameObject.SetActive(false);
        // DOKill(true) completes the drain tween to empty, so the fill must be reset to 1 after
        // the kill, not before.
        patienceBar.DOKill(true);
        patienceBar.fillAmount = 1;
    }

    /// <summary>
    /// Refills patience from totalTime, clears the order, reward and outcome flags, and reactivates
    /// the object with its Animator for the walk-in.
    /// </summary>
    public void resetThing() {
        timeOfCustomer = totalTime;
        rewardOfItems = 0;
        orderID.Clear();
        isTimeOut = false;
        isAngery = false;
        dishesServed = 0;
        transform.gameObject.SetActive(true);
        body.GetComponent<Animator>().enabled = true;
    }

    void Update() {
    }

    /// <summary>
    /// Stops only the countdown; running tweens and visible state stay as they are.
    /// </summary>
    public void resetCustomer() {

        if(timerCoroutineOfCustomer != null)
        {
            StopCoroutine(timerCoroutineOfCustomer);
        }
    }
}
