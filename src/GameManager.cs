using System;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Runs the level that ItemsEconomy loaded: its goal, its customers one after another, the saved
/// upgrades, where each bun, meat and vegetable goes, the tutorials, and the level's end.
/// </summary>
public class GameManager : MonoBehaviour
{
    [Header("Managers")]
    public UiMAnager uiManager;
    public CustomerManager customerManager;
    public GameComplete gameComplete;
    public BunManager bunManager;
    public StoveManager stoveManager;
    public VegitableManager vegitableManager;
    public FriesHolderManager friesHolderManager;

    [Header("Scripts")]
    public Fryer fryer;
    public Plate[] plates;

    [Header("GameObjects")]
    public GameObject rateDialogue;

    [Header("Tutorial")]
    public string[] tutorialStrings;

    [Header("Level Information")]
    public bool isGameCompleted;
    public int levelNumber;
    public int subLevelNumber;
    /// <summary>
    /// The level's goal: 0 coins, 1 dishes, 2 thumbs up.
    /// </summary>
    public int currentTask;
    public int currentCoins;
    public int serveDishes;
    public int thumbsUp;
    public int targetLCoins;
    public int targetLDishes;
    public int targetLThumbsUp;
    public int targetLKeys;
    public int nextCustomerOfLevel;

    void Start()
    {
        ItemsEconomy economy = ItemsEconomy.instance;
        levelNumber = economy.levelNumber;
        subLevelNumber = economy.subLevelNumber;
        targetLCoins = economy.targetCoins;
        targetLDishes = economy.targetDishes;
        targetLThumbsUp = economy.targetThumbsUp;
        targetLKeys = economy.targetKeys;
        // The goal is the one the level gives a number to, coins first.
        currentTask = targetLCoins > 0 ? 0 : targetLDishes > 0 ? 1 : 2;
        uiManager.setTargetIconAndTextForTarget(currentTask, targetOfTask());
        if (economy.targetTime > 0)
        {
            uiManager.setTargetIconAndTextForCustomerOrTime(0, economy.targetTime);
        }
        else
        {
            uiManager.setTargetIconAndTextForCustomerOrTime(1, economy.totalCustomerOfLevel);
        }
        customerManager.setTotalTimeOfCustomer(economy.targetCustomerTime);

        bunManager.upgradeBuns();
        stoveManager.upgradeStoves();
        vegitableManager.upgradeVegitable();
        friesHolderManager.upgradeFriesHolder();
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].upgradeItem();
        }

        for (int i = 0; i < customerManager.customerStayPosition.Length; i++)
        {
            sendNextCustomer();
        }
    }

    int targetOfTask()
    {
        return new int[] { targetLCoins, targetLDishes, targetLThumbsUp }[currentTask];
    }

    int doneOfTask()
    {
        return new int[] { currentCoins, serveDishes, thumbsUp }[currentTask];
    }

    void sendNextCustomer()
    {
        if (nextCustomerOfLevel < ItemsEconomy.instance.levelDataList.Count)
        {
            customerManager.sendCustomerWithOrder(ItemsEconomy.instance.levelDataList[nextCustomerOfLevel], currentTask);
            nextCustomerOfLevel++;
        }
    }

    #region CUSTOMERS
    public void customerSevedSendNextCustomer()
    {
        uiManager.descreaseCustomerCounter();
        sendNextCustomer();
    }

    public void customerTimeOutSendNext()
    {
        customerSevedSendNextCustomer();
    }

    /// <summary>
    /// The reward goes to the level's coins and to the balance; a customer who was not angry gives
    /// a thumbs up. The goal bar moves by the current goal's share.
    /// </summary>
    public void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery)
    {
        int thumbs = isAngery ? 0 : 1;
        currentCoins += rewardOfItems;
        serveDishes += dishesServed;
        thumbsUp += thumbs;
        ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = rewardOfItems;
        uiManager.updateTargetedBar(new int[] { rewardOfItems, dishesServed, thumbs }[currentTask]);
    }

    public void clickedOnItemForServing(GameObject item)
    {
        customerManager.clickedOnItem(item);
    }
    #endregion

    #region LEVEL END
    /// <summary>
    /// Ends the level once: the clock and the customers stop, then the goal decides.
    /// </summary>
    public void commonThingsOnGameComplete()
    {
        if (isGameCompleted)
        {
            return;
        }
        isGameCompleted = true;
        uiManager.stopTimer();
        customerManager.resetCustomer();
        if (doneOfTask() >= targetOfTask())
        {
            gameComplete.levelCompleted();
            gameComplete.callRatingDialogue();
        }
        else
        {
            gameComplete.levelFailed();
        }
    }

    public void timeEndOfLevel()
    {
        commonThingsOnGameComplete();
    }

    public void callRateDialogue()
    {
        rateDialogue.transform.parent.gameObject.SetActive(true);
        rateDialogue.SetActive(true);
        rateDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            rateDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        });
    }
    #endregion

    #region KITCHEN
    /// <summary>
    /// Offers the item to each plate in turn; true when one took it.
    /// </summary>
    bool placeOnPlate(Func<Plate, bool> takesItem)
    {
        for (int i = 0; i < plates.Length; i++)
        {
            if (takesItem(plates[i]))
            {
                SoundManager._instance.itemTapSound(1);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A bun goes on the first free unlocked plate; with none it is thrown away.
    /// </summary>
    public void clickOnBun(GameObject bun)
    {
        if (!placeOnPlate(plate => plate.getBun(bun)))
        {
            Destroy(bun);
        }
    }

    /// <summary>
    /// Cooked meat goes on the first plate whose bun is of its kind; false when there is none.
    /// </summary>
    public bool clickOnMeat(GameObject meat)
    {
        return placeOnPlate(plate => plate.getMeat(meat));
    }

    /// <summary>
    /// A vegetable goes on the first patty burger without one; with none it is thrown away.
    /// </summary>
    public void clickeOnVegitable(GameObject vegitable)
    {
        if (!placeOnPlate(plate => plate.getVegitable(vegitable)))
        {
            Destroy(vegitable);
        }
    }

    public void sendfriesOnPositions(GameObject fries)
    {
        friesHolderManager.placeFriessOnTable(fries);
    }

    public void upgradeFryer()
    {
        fryer.upgradeItem();
    }
    #endregion

    #region TUTORIAL STUFF
    void playTutorial(GameObject item, int line, int characterNumber)
    {
        Tutorial.instance.offTutorial();
        Tutorial.instance.MoveHandOnPositionAndClick(item);
        Tutorial.instance.typeWordOnDialogueOfCharacter(tutorialStrings[line], characterNumber);
    }

    public void playTutorialForFryer()
    {
        playTutorial(fryer.gameObject, 0, 0);
    }

    /// <summary>
    /// buns[0] is the patty bun and buns[1] the sausages bun; the flag lets a bun tap end the tutorial.
    /// </summary>
    public void playTutorialForPattyBun()
    {
        PlayerPrefs.SetInt(GameConstants.pattyBunToturial, 1);
        playTutorial(bunManager.buns[0].gameObject, 1, 1);
    }

    public void playTutorialForSausagesBun()
    {
        PlayerPrefs.SetInt(GameConstants.sausagesBunToturial, 1);
        playTutorial(bunManager.buns[1].gameObject, 2, 2);
    }

    /// <summary>
    /// This kitchen has no juicer to point at, so only the line is shown.
    /// </summary>
    public void playTutorialForColdDrinkMachine()
    {
        Tutorial.instance.offTutorial();
        Tutorial.instance.typeWordOnDialogueOfCharacter(tutorialStrings[3], 3);
    }

    /// <summary>
    /// A burger starts from its bun, so the hand points there.
    /// </summary>
    public void pattyStoveTutorial()
    {
        PlayerPrefs.SetInt(GameConstants.pattyBunToturial, 1);
        playTutorial(bunManager.buns[0].gameObject, 4, 4);
    }

    public void sausagesStoveTutorial()
    {
        PlayerPrefs.SetInt(GameConstants.sausagesBunToturial, 1);
        playTutorial(bunManager.buns[1].gameObject, 5, 5);
    }
    #endregion
}
