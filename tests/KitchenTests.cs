/*
 * Plays the kitchen by taps and waits, and checks where food goes: fries to holders, buns to
 * plates, meat to stoves and then onto matching buns, lettuce onto burgers, and dishes served or
 * thrown away. It also checks that upgrade flags saved in PlayerPrefs before a scene loads change
 * which stations are locked, which sprites are used and what items cost.
 */
using UnityEngine;
using Xunit;

public class KitchenTests : Scene
{
    [Fact]
    public void FriesGoIntoFreeUnlockedHoldersAndAreServed()
    {
        // One fryer batch, done within 4.5 seconds, fills exactly two holders, the only ones
        // unlocked at the start of the level.
        Run("wait 2", "tap Fryer", "wait 4.5");
        Assert.Equal(2, Count("Fries(Clone)"));
        Assert.False(Find<FriesHolder>("FriesHolder1").isFree);
        Assert.False(Find<FriesHolder>("FriesHolder2").isFree);

        // Holders 3 and 4 are locked, so a second batch has nowhere to go.
        Run("tap Fryer", "wait 4.5");
        Assert.Equal(2, Count("Fries(Clone)"));

        // Tapping a fries packet serves it to Customer1, whose order A1, C1 becomes A1, Garbage,
        // and the packet's holder is freed.
        Run("tap Fries(Clone)", "wait 0.5");
        Assert.Equal(new[] { "A1", "Garbage" }, Find<Customer>("Customer1").orderID);
        Assert.True(Find<FriesHolder>("FriesHolder1").isFree);
        Assert.Equal(1, Count("Fries(Clone)"));
    }

    [Fact]
    public void BunsGoOnFreeUnlockedPlatesWithTheirPrice()
    {
        // The first patty bun takes Plate1 at price 10 with no product id yet, the sausage bun
        // takes Plate2, and the third bun finds no free unlocked plate.
        Run("tap PattyBun", "tap SausagesBun", "tap PattyBun");
        Plate first = Find<Plate>("Plate1");
        Assert.NotNull(first.bunOnPlate.GetComponent<PattyBun>());
        Assert.Equal(10, first.priceOfServingItem);
        Assert.Equal("", first.idOfProduct);
        Assert.NotNull(Find<Plate>("Plate2").bunOnPlate.GetComponent<SausagesBun>());
        // Plates 3 and 4 are locked: the third bun is thrown away.
        Assert.Null(Find<Plate>("Plate3").bunOnPlate);
        Assert.Equal(1, Count("PattyBun(Clone)"));
    }

    [Fact]
    public void MeatCooksBurnsAndGoesOntoItsOwnKindOfBun()
    {
        Run("tap Patty", "tap Patty");
        PattyStove stove = Find<PattyStove>("PattyStove1");
        Assert.False(stove.isFree);
        // The second stove is locked, so the second raw patty is thrown away.
        Assert.Equal(1, Count("Patty(Clone)"));
        Meat patty = Find<Meat>("Patty(Clone)");
        // A patty is cooked after 5.1 seconds and burnt after 8 more; tapping a burnt patty
        // discards it and frees its stove.
        Run("wait 5.1");
        Assert.True(patty.isCooked);
        Assert.False(patty.isBurnt);
        Run("wait 8");
        Assert.True(patty.isBurnt);
        Run("tap Patty(Clone)");
        Assert.Equal(0, Count("Patty(Clone)"));
        Assert.True(stove.isFree);

        // Cooked meat waits on its stove until a plate holds its kind of bun.
        Run("tap SausagesBun", "tap Patty", "tap Sausage", "wait 5.1", "tap Patty(Clone)", "tap Sausage(Clone)");
        // The sausage goes onto the sausage bun, making B1 at a price of 20, while the patty, with
        // no patty bun plated, keeps holding its stove.
        Assert.False(stove.isFree);
        Assert.True(Find<SausagesStove>("SausagesStove1").isFree);
        Plate plate = Find<Plate>("Plate1");
        Assert.Equal("B1", plate.idOfProduct);
        Assert.Equal(20, plate.priceOfServingItem);

        // Once a patty bun lands on Plate2, tapping the waiting patty moves it there as A1 at 20.
        Run("tap PattyBun", "tap Patty(Clone)");
        Assert.True(stove.isFree);
        Assert.Equal("A1", Find<Plate>("Plate2").idOfProduct);
        Assert.Equal(20, Find<Plate>("Plate2").priceOfServingItem);
    }

    [Fact]
    public void VegetableMakesAPattyBurgerA2()
    {
        // Lettuce with no burger to go on leaves no lettuce object behind.
        Run("tap Lettuce");
        Assert.Equal(0, Count("Lettuce(Clone)"));

        // By 2.5 seconds after the patty lands, the lettuce tutorial is showing. The lettuce then
        // goes only onto the patty burger: Plate1 keeps B1, while Plate2's A1 becomes A2 and its
        // price rises from 20 to 25.
        Run("tap SausagesBun", "tap Sausage", "tap PattyBun", "tap Patty", "wait 5.1", "tap Sausage(Clone)", "tap Patty(Clone)", "wait 2.5");
        Assert.Equal("Tap the lettuce to put it on the burger.", TextOf("TutorialText"));
        Run("tap Lettuce");
        Assert.False(Shown("TutorialDialogue"));
        Assert.Equal("B1", Find<Plate>("Plate1").idOfProduct);
        Plate burger = Find<Plate>("Plate2");
        Assert.Equal("A2", burger.idOfProduct);
        Assert.Equal(25, burger.priceOfServingItem);
    }

    [Fact]
    public void ADishIsServedAndTheCustomerLeavesWithAllOrders()
    {
        // The A1 burger on Plate1 is served with a tap, which clears the plate, but Customer1
        // keeps waiting until its fries arrive too.
        Run("wait 2", "tap PattyBun", "tap Patty", "tap Fryer", "wait 5.1", "tap Patty(Clone)", "tap Plate1", "wait 0.5");
        Plate plate = Find<Plate>("Plate1");
        Assert.Null(plate.bunOnPlate);
        Assert.Equal("", plate.idOfProduct);
        Customer customer = Find<Customer>("Customer1");
        Assert.True(customer.isWaiting);

        Run("tap Fries(Clone)", "wait 1");
        Assert.False(customer.isWaiting);
        // Serving both A1 and C1 brings in 25 coins, which are shown against the level target of
        // 100 and added to the saved total.
        Assert.Equal(25, Find<GameManager>("GameManager").currentCoins);
        Assert.Equal("25/100", TextOf("TargetText"));
        Assert.Equal(25, ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
    }

    [Fact]
    public void UnwantedDishesAreThrownAway()
    {
        // The first tap on Plate1 leaves the bare sausage bun on it; a second tap throws it away.
        Run("wait 2", "tap SausagesBun", "tap Plate1");
        Plate plate = Find<Plate>("Plate1");
        Assert.NotNull(plate.bunOnPlate);
        Run("tap Plate1");
        Assert.Null(plate.bunOnPlate);
        Assert.Equal(0, Count("SausagesBun(Clone)"));

        // An E1 dish that no customer ordered, handed straight to clickedOnItemForServing, is
        // expected to be destroyed, which the test reads as rice comparing equal to null.
        GameObject rice = new GameObject("Rice");
        rice.AddComponent<Rice>().idOfProduct = "E1";
        Find<GameManager>("GameManager").clickedOnItemForServing(rice);
        Assert.True(rice == null);
    }

    [Fact]
    public void SavedUpgradesApplyAtLevelStart()
    {
        // Flags are saved before scene 1 loads: plates at 1, stoves at 1, vegetables at 2, patty
        // burger at 3 and fries packets at 1. Stoves at 1 unlock the second patty stove but not
        // the second sausage stove. Each upgrade level picks a sprite folder, for example patty
        // burger 3 gives Upgrade Images 3. Fries packets at 1 make the fries cost 8.
        foreach (string flag in new[] { GameConstants.unlockPlates + 1, GameConstants.unlockStoves + 1, GameConstants.unlockVegitables + 2,
            GameConstants.upgradePattyBurger + 3, GameConstants.unlockFriesPackets + 1 })
            PlayerPrefs.SetInt(flag, 1);
        Run("scene 1", "wait 0.1");
        Assert.False(Find<Plate>("Plate3").isLocked);
        Assert.True(Find<Plate>("Plate4").isLocked);
        Assert.False(Find<PattyStove>("PattyStove2").isLocked);
        Assert.True(Find<SausagesStove>("SausagesStove2").isLocked);
        Assert.False(Find<FriesHolder>("FriesHolder3").isLocked);
        Assert.Equal("Upgrade Images 2/Lettuce", SpriteOf(Host.Find("Lettuce")));
        Assert.Equal("Upgrade Images 3/PattyBun", SpriteOf(Host.Find("PattyBun")));
        Assert.Equal("GameImages/SausagesBun", SpriteOf(Host.Find("SausagesBun")));
        Assert.Equal("Upgrade Images/Fryer", SpriteOf(Host.Find("Fryer")));
        Assert.Equal(8, ItemsEconomy.instance.PRICE_OF_FRIES);
    }
}
