/*
 * Tracks a fixed pool of customers and the seats they wait at, matches clicked food items to
 * waiting customers' orders, and passes progress, tutorial and completion events on to the
 * GameManager. sendCustomerWithOrder takes an unsent customer, rotates it to the end of the pool,
 * gives it the first free CustomerStayPosition and adds it to customerOnTableList. clickedOnItem
 * then searches that list for a waiting customer whose order holds the item, and serveItem
 * animates the delivery and credits the reward. Customers leave the list through
 * removecustomerFromList, and customerStayPositionIsFree schedules a delayed check that ends the
 * game once no seat is occupied.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class CustomerManager : MonoBehaviour
{
    [Header("Managers")]
    public GameManager gameManager;

    /// <summary>
    /// Handle of the pending seat check, kept so that a new call to customerStayPositionIsFree can
    /// cancel the previous one.
    /// </summary>
    public Coroutine positionCoroutine;

    [Header("Scripst")]
    public CustomerStayPosition[] customerStayPosition;

    public Customer[] customer;

   /// <summary>
   /// Customers currently seated, in the order they were added; clickedOnItem searches it front to
   /// back, so the earliest-seated waiting customer gets an item that several of them ordered.
   /// </summary>
   public List<Customer> customerOnTableList = new List<Customer>();

    
    void Start()
    {
        
    }

    public void pattyStoveTutorial() {
        gameManager.pattyStoveTutorial();
    }

    public void sausagesStoveTutorial() {
        gameManager.sausagesStoveTutorial();
    }

    public void clickedOnItem(GameObject clickedItem) {

        // Only the first matching order slot among all waiting customers takes the item, because
        // the method returns right after serving it.
        for (int i = 0; i < customerOnTableList.Count; i++) {
            if (customerOnTableList[i].isWaiting) {
                for (int j = 0; j < customerOnTableList[i].orderID.Count; j++) {
                    if (clickedItem.GetComponent<OrderServingScript>().idOfProduct.Equals(customerOnTableList[i].orderID[j])) {
                        SoundManager._instance.itemThrowSound(1f);
                        // Overwriting the slot stops another click from matching the same order
                        // while the delivery tween is still running.
                        customerOnTableList[i].orderID[j] = "Garbage";
                        serveItem(customerOnTableList[i], j, clickedItem);
                       
                        return;
                    }
                }
            }
        }
        // Only items that no waiting customer ordered reach this point: a plate counts a double
        // tap, while rice and noodles are removed.
        if (clickedItem.GetComponent<Plate>() != null)
        {
            clickedItem.GetComponent<Plate>().increaseDoubleTapCounter();
        }

        if (clickedItem.GetComponent<Rice>() != null)
        {
            Destroy(clickedItem);
        }

        if (clickedItem.GetComponent<Noodles>() != null)
        {
            Destroy(clickedItem);
        }
    }



    public void setTotalTimeOfCustomer(int targetLCustomerTime) {
        for (int i = 0; i < customer.Length; i++) {
            customer[i].setTimeOfCustomer(targetLCustomerTime);
        }
    }

    /// <summary>
    /// The item shrinks to half size while it flies for 0.2 s to the customer's order object at the
    /// same index as the matched orderID entry, so orders and orderID must line up index for index.
    /// </summary>
    void serveItem(Customer customer, int orderNumber, GameObject item) {
        item.transform.DOScale(new Vector3 (0.5f, 0.5f, 0.5f), 0.2f);
        item.transform.DOMove(customer.orders[orderNumber].transform.position, 0.2f, false).OnComplete (()=> {
            customer.orders[orderNumber].SetActive(false);
            SoundManager._instance.itemRecieveSound(1f);
            // The price is added before getDishesAndSet and gotFood run, so those calls see the
            // updated reward.
            customer.rewardOfItems += item.GetComponent<OrderServingScript>().priceOfServingItem;
            customer.getDishesAndSet();
            customer.gotFood();
            item.GetComponent<OrderServingScript>().onServingAction();
        });

    }

   

    public void customerServedSendNextCustomer() {
        gameManager.customerSevedSendNextCustomer();
    }

    public void timeOutSendNextCustomer() {
        gameManager.customerTimeOutSendNext();
    }

    public void sendCustomerWithOrder(List<string> orderIDs, int targetedObjectNumber) {

        Customer sendingCustomer = null;

        // Takes the first customer not yet sent, then rotates the array so that customer moves to
        // the last index; e.g. with five customers and index 1 free, entries 2..4 shift down and
        // the sent one lands at index 4, while entry 0 stays.
        for (int i=0; i< customer.Length; i++) {
            if (!customer[i].isSent)
            {
                customer[i].isSent = true;
                sendingCustomer = customer[i];
                for (int j = i; j < customer.Length-1; j++) {
                    if (customer[j] != null)
                    {
                        customer[j] = customer[j + 1];
                    }
                }
                customer[customer.Length - 1] = sendingCustomer;
                break;
            }
        }

        // The customer is seated and given its order only when a stay position is free; if every
        // position is occupied, it stays marked as sent but is not added to customerOnTableList.
        if (sendingCustomer != null)
        {
            for (int j = 0; j < customerStayPosition.Length; j++)
            {
                if (!customerStayPosition[j].isOccupied)
                {
                    customerStayPosition[j].isOccupied = true;
                    customerOnTableList.Add(sendingCustomer);
                    sendingCustomer.customerStayPosition = customerStayPosition[j];
                    sendingCustomer.sendCustomerWithOrder(orderIDs, targetedObjectNumber);
                    break;
                }
            }
        }
    }

    public void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery) {
        gameManager.getAndSetTargetesThing(rewardOfItems, dishesServed, isAngery);
    }


    public void removecustomerFromList(Customer customer) {
        customerOnTableList.Remove(customer);
    }

  


    public void playTutorialForPattyBun() {
        gameManager.playTutorialForPattyBun();
    }

    public void playTutorialForSausagesBun() {
        gameManager.playTutorialForSausagesBun();
    }

    public void playTutorialForColdDrinkMachine() {
        gameManager.playTutorialForColdDrinkMachine();
    }

    public void playTutorialForFryer() {
        gameManager.playTutorialForFryer();
    }

    /// <summary>
    /// Each call restarts the delay, so calls at 0 s and 1 s leave a single check that runs at
    /// about 4 s.
    /// </summary>
    public void customerStayPositionIsFree() {

        if(positionCoroutine != null)
        {
            StopCoroutine(positionCoroutine);
        }
        positionCoroutine = StartCoroutine(checkIfAllPositionsAreFree());
    }

    IEnumerator checkIfAllPositionsAreFree() {
        bool isAnyPositionOccupied = false;
        yield return new WaitForSeconds(3f);
        for (int i=0; i<customerStayPosition.Length;i++) {
            if (customerStayPosition[i].isOccupied)
            {
                isAnyPositionOccupied = true;
            }
        }

        // The game ends only if no seat is occupied after the wait and the game is not already
        // marked complete.
        if (!isAnyPositionOccupied && !gameManager.isGameCompleted)
            gameManager.commonThingsOnGameComplete();
    }


    public void resetCustomer() {
        for (int i=0; i<customer.Length;i++) {
            customer[i].resetCustomer();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
