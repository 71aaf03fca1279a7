/*
 * Follows a level from the loading of its data into ItemsEconomy, through customers arriving,
 * turning angry and rotating, to the clock ending it as failed or complete. It then checks the
 * saved progress, the coin rewards and the buttons on the complete screen. Scene's constructor
 * starts each test with empty preferences, so flags saved before a "scene" command apply to that
 * scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void TheLevelLoadsFromGameData()
    {
        // Level 11, sub-level 1, is expected, with a 100-coin target, a customer time of 60, six
        // customers, and A1 with C1 as the first order list.
        Run("wait 0.1");
        ItemsEconomy economy = ItemsEconomy.instance;
        Assert.Equal(11, economy.levelNumber);
        Assert.Equal(1, economy.subLevelNumber);
        Assert.Equal(100, economy.targetCoins);
        Assert.Equal(60, economy.targetCustomerTime);
        Assert.Equal(6, economy.totalCustomerOfLevel);
        Assert.Equal(new[] { "A1", "C1" }, economy.levelDataList[0]);
        Assert.Equal(new[] { "C1", "B1" }, economy.levelDataList[4]);
        Assert.Equal(0, Find<GameManager>("GameManager").currentTask);
        Assert.Equal("0/100", TextOf("TargetText"));
        // TimerText starts at 6, the same as totalCustomerOfLevel.
        Assert.Equal("6", TextOf("TimerText"));
    }

    [Fact]
    public void CustomersComeWithOrdersTurnAngryAndLeave()
    {
        // Patty burger upgrade level 2, saved before scene 1, makes the icon for Customer1's A1
        // order come from Upgrade Images 2, while C1 still comes from GameImages.
        PlayerPrefs.SetInt(GameConstants.upgradePattyBurger + "2", 1);
        Run("scene 1", "wait 2");
        Customer first = Find<Customer>("Customer1");
        Assert.Equal(new[] { "A1", "C1" }, first.orderID);
        Assert.Equal("Upgrade Images 2/A1", SpriteOf(first.orders[0]));
        Assert.Equal("GameImages/C1", SpriteOf(first.orders[1]));
        Assert.Equal(new[] { "B1" }, Find<Customer>("Customer3").orderID);
        // The first order of each dish plays its tutorial once.
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.friesToturial, 0));
        Assert.True(Shown("TutorialDialogue"));

        // Customer1 is still calm 31 seconds into the scene and angry by 33.
        Run("wait 29");
        Assert.False(first.isAngery);
        Run("wait 2");
        Assert.True(first.isAngery);
        // After 65 seconds TimerText reads 3, and Customer4 has arrived with A2 and C1.
        Run("wait 32");
        Assert.Equal("3", TextOf("TimerText"));
        Assert.Equal(new[] { "A2", "C1" }, Find<Customer>("Customer4").orderID);
    }

    [Fact]
    public void ALeavingCustomerIsNotLostFromTheRotation()
    {
        // Customer 2 (fries) and then customer 3 (hot dog) leave while customer 1 stays seated.
        Run("wait 2", "tap Fryer", "wait 4.5", "tap Fries(Clone)", "wait 0.5", "tap Fries(Clone)", "wait 3",
            "tap SausagesBun", "tap Sausage", "wait 5.1", "tap Sausage(Clone)", "tap Plate1", "wait 4");
        // After two customers leave and their seats refill, the array must still hold four
        // distinct customers, and Customer2 comes back with the fifth order list, C1 and B1.
        Customer[] customers = Find<CustomerManager>("CustomerManager").customer;
        Assert.Equal(4, customers.Distinct().Count());
        Assert.Equal(new[] { "C1", "B1" }, Find<Customer>("Customer2").orderID);
    }

    [Fact]
    public void TheLevelFailsWhenItsGoalIsNotMet()
    {
        // As an earlier video from the level-complete screen leaves it.
        GameConstants.checkForWatchVideo = "GameComplete";
        // After 132 seconds with no coins earned, the level fails: the screen shows Level 11 - 2
        // with 0 of 100, time stops, and level 12 stays locked.
        Run("wait 132");
        GameManager game = Find<GameManager>("GameManager");
        Assert.True(game.isGameCompleted);
        Assert.True(Shown("LevelFailed"));
        Assert.Equal("Level 11 - 2", TextOf("LevelText"));
        Assert.Equal("0", TextOf("Done"));
        Assert.Equal("/100", TextOf("OfTarget"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.levelNumber + 12, 0));
        // SkipLevel is expected to print its watch-video line.
        Run("tap SkipLevel");
        Assert.Contains("Level Skiped WatchVideo Button Clicked", output.ToString());
        // One reward, for the video that played.
        Assert.Equal(20, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
    }

    [Fact]
    public void TheClockEndsTheLevelAndAMetGoalCompletesIt()
    {
        // CompleteLevel's 10-second clock and 5-coin target are met by serving the fries customer,
        // so the level completes with the timer at 0:00.
        CompleteLevel();
        GameManager game = Find<GameManager>("GameManager");
        Assert.True(game.isGameCompleted);
        Assert.Equal("0:00", TextOf("TimerText"));
        Assert.True(Shown("LevelComplete"));
        Assert.Equal("Level 11 - 2", TextOf("LevelText"));
        // Completing level 11 unlocks level 12, saves sub-level 2 for level 11 and sets its key
        // flag, and TotalCoins reads 5.
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.levelNumber + 12, 0));
        Assert.Equal(2, PlayerPrefs.GetInt(GameConstants.levelNumber + GameConstants.subLevels + 11, 0));
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyGot + 11, 0));
        Assert.Equal("5", TextOf("TotalCoins"));
        Assert.False(Shown("RateDialogue"));
        // A completed level ignores the back key.
        Run("key escape");
        Assert.False(Shown("ExitDialogue"));
    }

    [Fact]
    public void TheLastLevelSavesItsSubLevelAndUnlocksNoLevel()
    {
        // The level number is changed to 30 after loading, so completing it saves sub-level 2 for
        // level 30 and sets no flag for level 31.
        Run("wait 0.1");
        ItemsEconomy.instance.levelNumber = 30;
        CompleteLevel();
        Assert.Equal(2, PlayerPrefs.GetInt(GameConstants.levelNumber + GameConstants.subLevels + 30, 0));
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.levelNumber + 31, 0));
    }

    [Fact]
    public void TheCompleteScreensButtons()
    {
        // Both counters start at 2, and after the rating prompt the dialogue counter is expected
        // to be saved as 1.
        PlayerPrefs.SetInt(GameConstants.dialogueCounter, 2);
        PlayerPrefs.SetInt(GameConstants.adsCounter, 2);
        Run("wait 0.1");
        CompleteLevel();
        // The third completion asks for a rating and shows the game-play ad.
        Assert.True(Shown("RateDialogue"));
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.dialogueCounter, 0));
        Assert.Contains("showAd GAME_PLAY", output.ToString());
        Run("tap RateLater", "wait 0.5");
        Assert.False(Shown("RateDialogue"));

        // WatchVideo lifts the total from the 5 coins earned to 25.
        Run("tap WatchVideo");
        Assert.Equal(25, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal("25", TextOf("TotalCoins"));

        // Replay reloads the level as not completed. Completing it again and tapping Next shows 30
        // coins, which is 25 plus another 5.
        Run("tap Replay", "wait 0.1");
        Assert.False(Find<GameManager>("GameManager").isGameCompleted);
        Assert.False(Shown("LevelComplete"));
        CompleteLevel();
        Run("tap Next", "wait 0.1");
        Assert.Equal("30", TextOf("Coins"));
    }

    [Fact]
    public void PricesAndTimersAreKeptAndTheBalanceAddsAndSubtracts()
    {
        // Prices, timers and the coin total are kept across Program.Start. Two sets of 50 add up
        // to 100, and subtracting 30 leaves 70. An unset price, such as the patty bun's, stays at
        // 10.
        Run("wait 0.1");
        ItemsEconomy.instance.PRICE_OF_FRIES = 12;
        ItemsEconomy.instance.TIMER_OF_FRYER = 3;
        ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 50;
        ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 50;
        ItemsEconomy.instance.SUBTRACT_TOTAL_COINS_OF_GAME(30);

        Program.Start();
        Run("wait 0.1");
        Assert.Equal(12, ItemsEconomy.instance.PRICE_OF_FRIES);
        Assert.Equal(3, ItemsEconomy.instance.TIMER_OF_FRYER);
        Assert.Equal(10, ItemsEconomy.instance.PRICE_OF_PATTY_BUN);
        Assert.Equal(70, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
    }
}
