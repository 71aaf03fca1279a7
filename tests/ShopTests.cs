/*
 * Opens the upgrade shop, scene 0, with a chosen coin total and checks the tile prices and the
 * upgrade and boost dialogues. It also checks what buying costs and saves, and that having too few
 * coins leads to the coin shop instead. OpenShop waits 0.1 seconds before setting the coins
 * through ItemsEconomy, then loads scene 0.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
    static void OpenShop(int coins)
    {
        Run("wait 0.1");
        ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = coins;
        Run("scene 0", "wait 0.1");
    }

    [Fact]
    public void AnUpgradeTileBuysItsNextLevel()
    {
        OpenShop(1000);
        Assert.Equal("1000", TextOf("Coins"));
        Assert.Equal("500", TextOf("PattyBurgerUpgradePrice"));
        Assert.Equal("600", TextOf("PattyMeatUpgradePrice"));
        Assert.Equal("200", TextOf("PlatesUpgradePrice"));
        Assert.Equal("300", TextOf("StoveUpgradePrice"));
        Assert.Equal("400", TextOf("JuicerMachineUpgradePrice"));
        Assert.True(Shown("PlatesUpgradeRecommended"));

        // The stove dialogue shows quantity going from 2 to 3 and advantage going from 5 to 3, and
        // with 1000 coins no NeedCoins line appears.
        Run("tap StoveUpgrade", "wait 0.5");
        Assert.Equal("2", TextOf("QuantityFromText"));
        Assert.Equal("3", TextOf("QuantityToText"));
        Assert.Equal("5", TextOf("AdvantageFromText"));
        Assert.Equal("3", TextOf("AdvantageToText"));
        Assert.False(Shown("NeedCoins"));

        // Buying costs 300, leaving 700, and saves stove upgrade level 1. The tile then moves on
        // to its next price of 700 and the sprite StoveUpgrade 2.
        Run("tap UpgradeOK", "wait 0.5");
        Assert.False(Shown("UpgradeDialogue"));
        Assert.Equal(700, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal("700", TextOf("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.unlockStoves + 1, 0));
        Assert.Equal("700", TextOf("StoveUpgradePrice"));
        Assert.Equal("Upgrades/StoveUpgrade 2", SpriteOf(Host.Find("StoveUpgrade")));
        Assert.True(Shown("StoveUpgradeRecommended"));
    }

    [Fact]
    public void AnUpgradeShortOfCoinsOpensTheShop()
    {
        // 120 coins is 80 short of the 200 plates price, so the tile is not marked recommended.
        // The dialogue shows Need 80 without the advantage, and OK opens the coin shop without
        // charging or saving.
        OpenShop(120);
        Assert.False(Shown("PlatesUpgradeRecommended"));
        Run("tap PlatesUpgrade", "wait 0.5");
        Assert.Equal("Need 80", TextOf("NeedText"));
        Assert.False(Shown("Advantage"));
        Run("tap UpgradeOK", "wait 0.5");
        Assert.True(Shown("Shop"));
        Assert.Equal(120, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.unlockPlates + 1, 0));
    }

    [Fact]
    public void ALockedBoostShowsItsRequirement()
    {
        OpenShop(1000);
        // Below level 16 the customer boost only shows its requirement and opens no dialogue.
        Run("tap CustomerBoost", "wait 0.5");
        Assert.Equal("Reach level 16 to unlock", TextOf("Requirement"));
        Assert.False(Shown("BoostDialogue"));
    }

    [Fact]
    public void TheCustomerBoostLetsCustomersWaitWithoutATimer()
    {
        // Unlocking level 16 opens the boost. At 100 coins its price of 150 is 50 short, so OK
        // leads to the shop and saves nothing. Adding 100 makes 200, and the same tap then buys
        // the boost, leaving 50.
        PlayerPrefs.SetInt(GameConstants.levelNumber + 16, 1);
        OpenShop(100);
        Run("tap CustomerBoost", "wait 0.5");
        Assert.Equal("Need 50", TextOf("BoostNeedText"));
        Run("tap BoostOK", "wait 0.5");
        Assert.True(Shown("Shop"));
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.autoOfCustomer, 0));

        Run("tap CloseShop");
        ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 100;
        Run("tap CustomerBoost", "wait 0.5");
        Assert.Equal("in 150 coins", TextOf("BoostPrice"));
        Run("tap BoostOK", "wait 0.5");
        Assert.Equal("50", TextOf("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.autoOfCustomer, 0));
        Assert.True(Shown("BoostOn"));

        // With the boost on, Customer1 is still waiting after 70 seconds, never angry, and its
        // patience bar stays full.
        Run("scene 1", "wait 70");
        Customer first = Find<Customer>("Customer1");
        Assert.True(first.isWaiting);
        Assert.False(first.isAngery);
        Assert.Equal(1, Find<UnityEngine.UI.Image>("Patience").fillAmount);
    }
}
