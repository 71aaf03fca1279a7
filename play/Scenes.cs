/*
 * Builds each playable scene in code, creating game objects, attaching the game's components,
 * setting their fields and hooking up buttons. Register maps scene numbers to the Shop, Kitchen
 * and AdSample builders. Each builder relies on the shared helpers at the end (Obj, Add, Img, Btn,
 * Dialog, Sprite, Sprites, Goals, Tiers), which create objects at the root or under a given parent
 * and load sprites and clips from Resources by path. Managers are created before the items that
 * point back to them, and paired references (game and ui, game and complete, game and each
 * manager) are set from both sides, so components find each other through fields rather than by
 * searching the scene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes that the game loads by number, built from the game's classes and wired as the
/// engine's scene files would: 0 the shop, 1 the kitchen, 2 the ad sample.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Only passes a builder for each number; nothing is built until a scene with that number is
    /// loaded.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene(0, Shop);
        Host.RegisterScene(1, Kitchen);
        Host.RegisterScene(2, AdSample);
    }

    #region KITCHEN
    /// <summary>
    /// Builds the kitchen with a GameManager at its centre. Each manager gets a gameManager field
    /// and GameManager gets a matching field back, so taps on items flow up to GameManager and on
    /// to the manager that handles them.
    /// </summary>
    static void Kitchen()
    {
        // Prices are in coins and timers are presumably in seconds. Burning takes longer than
        // cooking, for example 5 against 8 for a patty.
        ItemsEconomy economy = Add<ItemsEconomy>("ItemsEconomy");
        economy.priceOfPattyBun = 10;
        economy.priceOfPatty = 10;
        economy.priceOfVegitable = 5;
        economy.priceOfPattyBunSauce = 5;
        economy.priceOfHotDog = 10;
        economy.priceOfSausage = 10;
        economy.priceOfHotDogSauce = 5;
        economy.priceOfColdDrink = 8;
        economy.priceOfFries = 5;
        economy.priceOfRice = 20;
        economy.priceOfNoodle = 20;
        economy.timerOfCookingPattyStove = 5;
        economy.timerOfCookingSausagesStove = 5;
        economy.timerOfBurningPattyStove = 8;
        economy.timerOfBurningSausagesStove = 8;
        economy.timerOfJuicer = 10;
        economy.timerOfFryer = 4;
        Sound();

        GameManager game = Add<GameManager>("GameManager");
        game.tutorialStrings = new string[13];
        game.tutorialStrings[0] = "Tap the fryer to fry fries.";
        game.tutorialStrings[1] = "Tap the burger bun to put it on a plate.";
        game.tutorialStrings[2] = "Tap the hot dog bun to put it on a plate.";
        game.tutorialStrings[3] = "Cold drinks come from the juicer.";
        game.tutorialStrings[4] = "A burger: tap its bun, then a raw patty, then the cooked patty, then the plate.";
        game.tutorialStrings[5] = "A hot dog: tap its bun, then a raw sausage, then the cooked sausage, then the plate.";
        game.tutorialStrings[6] = "Tap the lettuce to put it on the burger.";
        game.tutorialStrings[12] = "Tap the fries to serve them.";

        Tutorial tutorial = Add<Tutorial>("Tutorial");
        // The hand and the dialogue start hidden, and the character picture and text live inside
        // the dialogue, so they show only when it does.
        tutorial.hand = Img("TutorialHand", tutorial.gameObject, "GameImages/Hand", false).gameObject;
        tutorial.dialogue = Obj("TutorialDialogue", tutorial.gameObject, false);
        tutorial.characterImage = Img("Character", tutorial.dialogue);
        tutorial.dialogueText = Add<Text>("TutorialText", tutorial.dialogue);
        // Sprites adds a space and a number starting at 1, so this loads "Characters/Character 1"
        // through "Characters/Character 8". GameManager asks for character numbers 0 to 5.
        tutorial.characterSprites = Sprites("Characters/Character", 8);
        tutorial.timeOfTypingLetter = 0.02f;

        UiMAnager ui = Add<UiMAnager>("UiManager");
        ui.gameManager = game;
        // Set on both sides because GameManager calls into the UI for targets and the timer, and
        // the UI calls back into the game.
        game.uiManager = ui;
        ui.loading = Obj("Loading", null, false);
        Btn("PauseButton", null, ui.clickOnPauseButton);
        // Dialog returns the inner dialog, whose parent is a hidden overlay. The lambdas below
        // pass the dialog itself so one continue handler can close whichever dialog it was given.
        ui.pauseDialogue = Dialog("PauseDialogue");
        Btn("Continue", ui.pauseDialogue, () => ui.clickOnContineuButton(ui.pauseDialogue));
        Btn("ExitToShop", ui.pauseDialogue, ui.clickOnExitButton);
        ui.exitDialogue = Dialog("ExitDialogue");
        // Both "ExitToShop" in the pause dialog and "Yes" here run the same exit handler.
        Btn("Yes", ui.exitDialogue, ui.clickOnExitButton);
        Btn("No", ui.exitDialogue, () => ui.clickOnContineuButton(ui.exitDialogue));

        TargetedScript target = Add<TargetedScript>("Target");
        target.targetIcon = Img("TargetIcon", target.gameObject);
        // Goals returns coins, dishes and thumbs up in that order, which matches GameManager's
        // currentTask values 0, 1 and 2.
        target.targetSprites = Goals();
        target.targetText = Add<Text>("TargetText", target.gameObject);
        target.targetBar = Img("TargetBar", target.gameObject, "GameImages/Bar");
        ui.targetedScript = target;

        TimerOrCustomer clock = Add<TimerOrCustomer>("TimerOrCustomer");
        clock.uiManager = ui;
        clock.icon = Img("TimerIcon", clock.gameObject);
        // Index 0 is the clock and index 1 the customers icon. GameManager passes 0 when the level
        // has a time limit and 1 otherwise.
        clock.iconSprites = new[] { Sprite("GameImages/Clock"), Sprite("GameImages/Customers") };
        clock.valueText = Add<Text>("TimerText", clock.gameObject);
        ui.timerOrCustomer = clock;

        GameComplete complete = Add<GameComplete>("GameComplete");
        complete.gameManager = game;
        game.gameComplete = complete;
        GameObject won = complete.levelCompleteDialogue = Dialog("LevelComplete");
        GameObject lost = complete.levelFailDialogue = Dialog("LevelFailed");
        // levelText[0] sits in the win dialog and levelText[1] in the fail dialog, and each is
        // built inside its own dialog. The Replay and Home buttons below are likewise made twice,
        // once in each dialog, with the same handlers.
        complete.levelText = new[] { Add<Text>("LevelText", won), Add<Text>("LevelText", lost) };
        complete.congradulationText = Img("Congratulations", won, "GameImages/Congratulations");
        // The image is disabled rather than its object, and it gets an Animation component with no
        // clip set here.
        complete.congradulationText.enabled = false;
        complete.congradulationText.gameObject.AddComponent<Animation>();
        complete.starsParticles = Add<ParticleSystem>("Stars", won, false);
        complete.keyText = Add<Text>("Keys", won);
        complete.totalCoinsText = Add<Text>("TotalCoins", won);
        Btn("Replay", won, complete.clickOnReplay);
        Btn("Home", won, complete.clickOnHome);
        Btn("Next", won, complete.clickOnNext);
        Btn("WatchVideo", won, complete.clickOnWatch);
        complete.targetImageOnLevelFail = Img("TargetImage", lost);
        complete.targetImageSprite = Goals();
        complete.targetTextForLevelFail = new[] { Add<Text>("Done", lost), Add<Text>("OfTarget", lost) };
        Btn("Replay", lost, complete.clickOnReplay);
        Btn("Home", lost, complete.clickOnHome);
        Btn("SkipLevel", lost, complete.calickOnSkipLevelWatchVedio);
        game.rateDialogue = Dialog("RateDialogue");
        Btn("RateLater", game.rateDialogue, () => ui.clickOnContineuButton(game.rateDialogue));

        CustomerManager customers = Add<CustomerManager>("CustomerManager");
        customers.gameManager = game;
        game.customerManager = customers;
        // GameManager.Start sends one customer per stay place, so three customers arrive at once
        // when a level starts.
        customers.customerStayPosition = new CustomerStayPosition[3];
        for (int i = 0; i < customers.customerStayPosition.Length; i++)
        {
            CustomerStayPosition place = customers.customerStayPosition[i] = Add<CustomerStayPosition>("Place" + (i + 1), customers.gameObject);
            place.customerManager = customers;
            place.timeToReachPosition = 1;
            place.timeToOutPosition = 1;
            // The places sit 3 units apart on a row at y 5: x is 0, 3 and 6.
            place.transform.position = new Vector3(i * 3, 5, 0);
        }
        // Where customers come in and leave, and where their reward and goal icon fly.
        Transform[] ways = new Transform[7];
        string[] wayNames = { "Exit", "Entry", "TargetStart", "TargetUp", "TargetFly", "RewardUp", "RewardStart" };
        for (int i = 0; i < ways.Length; i++)
        {
            ways[i] = Obj(wayNames[i], customers.gameObject).transform;
            // Placed 5 units apart at y 8, from x = i * 5 - 10, so Exit is at -10, Entry at -5 and
            // RewardStart at 20.
            ways[i].position = new Vector3(i * 5 - 10, 8, 0);
        }
        // Four customers for three places. Each is built hidden at the entry point by
        // MakeCustomer.
        customers.customer = new Customer[4];
        for (int i = 0; i < customers.customer.Length; i++)
        {
            // Even indices are men, so Customer1 and Customer3 are men and Customer2 and Customer4
            // are not.
            customers.customer[i] = MakeCustomer("Customer" + (i + 1), customers, i % 2 == 0, ways);
        }

        // The buns and the lettuce get this object through their parent field. It is not set as
        // their transform parent.
        GameObject counter = Obj("Counter");
        Fryer fryer = Add<Fryer>("Fryer");
        game.fryer = fryer;
        fryer.gameManager = game;
        fryer.isFree = true;
        fryer.firesToMake = 2;
        fryer.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/Fryer");
        fryer.upgradeImage = Sprite("Upgrade Images/Fryer");
        fryer.friesInFryer = Img("FriesInFryer", fryer.gameObject, "GameImages/FriesInFryer").gameObject;
        // Oil and smoke start hidden, and the timer starts hidden with its fill image inside it.
        fryer.thingsToOn = new[] { Img("Oil", fryer.gameObject, "GameImages/Oil", false).gameObject, Obj("Smoke", fryer.gameObject, false) };
        fryer.timer = Obj("FryerTimer", fryer.gameObject, false);
        Img("FryerTimerFill", fryer.timer);
        // The fries start hidden as a child of the fryer, and fryer.fires points at this same
        // object.
        Fries fries = Add<Fries>("Fries", fryer.gameObject, false);
        fries.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/C1");
        fries.gameManager = game;
        fries.fryer = fryer;
        fries.idOfProduct = "C1";
        fries.upgradedImage = new[] { Sprite("Upgrade Images/C1"), Sprite("Upgrade Images 2/C1") };
        fryer.fires = fries.gameObject;

        FriesHolderManager holders = Add<FriesHolderManager>("FriesHolderManager");
        holders.gameManager = game;
        game.friesHolderManager = holders;
        holders.friesHolders = new FriesHolder[4];
        for (int i = 0; i < holders.friesHolders.Length; i++)
        {
            FriesHolder holder = holders.friesHolders[i] = Add<FriesHolder>("FriesHolder" + (i + 1), holders.gameObject);
            holder.friesHolderManager = holders;
            holder.movePosition = Obj("FriesHolderPath" + (i + 1), holder.gameObject).transform;
            holder.isFree = true;
            // The last two open by the fries packet upgrade flags 1 and 2.
            holder.isLocked = i >= 2;
            // Gives -1 and 0 for the two open holders, and 1 and 2 for the two locked ones.
            holder.unlockedNumber = i - 1;
            holder.scaleOfItem = 1;
            holder.timeToReach = 0.3f;
        }

        BunManager buns = Add<BunManager>("BunManager");
        buns.gameManager = game;
        game.bunManager = buns;
        // GameManager treats buns[0] as the patty bun and buns[1] as the sausages bun, so this
        // order must stay.
        buns.buns = new Bun[] { MakeBun<PattyBun>("PattyBun", buns, counter), MakeBun<SausagesBun>("SausagesBun", buns, counter) };

        game.plates = new Plate[4];
        for (int i = 0; i < game.plates.Length; i++)
        {
            Plate plate = game.plates[i] = Add<Plate>("Plate" + (i + 1));
            plate.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/Plate");
            plate.gameManager = game;
            // Plates 3 and 4 open by the plates upgrade flags 1 and 2.
            plate.isLocked = i >= 2;
            plate.unlockedNumber = i - 1;
            // Plates sit 2 units apart at y -2: x is 0, 2, 4 and 6.
            plate.transform.position = new Vector3(i * 2, -2, 0);
        }

        StoveManager stoves = Add<StoveManager>("StoveManager");
        stoves.gameManager = game;
        game.stoveManager = stoves;
        // The second patty stove gets flag 1 and the second sausages stove flag 2. Stove locks any
        // stove whose number is above 0.
        stoves.pattyStoves = new[] { Stove<PattyStove>("PattyStove1", 0), Stove<PattyStove>("PattyStove2", 1) };
        stoves.sausagesStoves = new[] { Stove<SausagesStove>("SausagesStove1", 0), Stove<SausagesStove>("SausagesStove2", 2) };
        // These are the tray items, built with no stove. Meat copies itself on a tap only while
        // its stove field is null.
        MakeMeat<Patty>("Patty", stoves);
        MakeMeat<Sausages>("Sausage", stoves);

        VegitableManager vegitables = Add<VegitableManager>("VegitableManager");
        vegitables.gameManager = game;
        game.vegitableManager = vegitables;
        Vegitables lettuce = Add<Vegitables>("Lettuce");
        lettuce.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/Lettuce");
        lettuce.vegitableManager = vegitables;
        lettuce.parent = counter;
        // Tiers loads the same name from three upgrade folders, one sprite per tier.
        lettuce.upgradedImage = Tiers("Lettuce");
        vegitables.vegitables = new[] { lettuce };
    }

    static Customer MakeCustomer(string name, CustomerManager manager, bool isMan, Transform[] ways)
    {
        // Built inactive, so its components' Awake waits until the customer is shown.
        Customer customer = Add<Customer>(name, null, false);
        customer.customerManager = manager;
        customer.isMan = isMan;
        customer.orderID = new List<string>();
        // Index 0 is Exit and index 1 is Entry. The next two arrays take the target path (2 to 4)
        // and the reward path (5 and 6).
        customer.positionsOfCustomer = new[] { ways[0], ways[1] };
        customer.positionsOfMoveTargetImages = new[] { ways[2], ways[3], ways[4] };
        customer.textPositions = new[] { ways[5], ways[6] };
        customer.transform.position = ways[1].position;
        customer.body = Obj("Body", customer.gameObject);
        customer.body.AddComponent<Animator>();
        Img("Clothes", customer.body, "Customers/Clothes");
        Img("Face", customer.body);
        customer.bodySprites = new[] { Sprite("Customers/Waiting"), Sprite("Customers/Happy"), Sprite("Customers/Angry") };
        customer.orderBox = Obj("OrderBox", customer.gameObject, false);
        // Two order slots, hidden and with no sprite, inside the hidden order box.
        customer.orders = new[] { Img("Order1", customer.orderBox, null, false).gameObject, Img("Order2", customer.orderBox, null, false).gameObject };
        customer.patienceBar = Img("Patience", Obj("PatienceBar", customer.gameObject, false), "GameImages/Bar");
        customer.targetedImage = Img("TargetIcon", customer.gameObject);
        customer.imagesOfTarget = Goals();
        customer.coinsText = Add<Text>("Reward", customer.gameObject);
        customer.coinsText.enabled = false;
        customer.coinsParticles = Obj("CoinsParticles", customer.gameObject, false);
        return customer;
    }

    /// <summary>
    /// The bun's sprite path is its own name, so "PattyBun" loads "GameImages/PattyBun". The same
    /// picture is also kept in bunImages.
    /// </summary>
    static T MakeBun<T>(string name, BunManager manager, GameObject counter) where T : Bun
    {
        T bun = Add<T>(name);
        bun.bunManager = manager;
        bun.parent = counter;
        bun.gameObject.AddComponent<Image>().sprite = bun.bunImages = Sprite("GameImages/" + name);
        bun.upgradedBunImage = Tiers(name);
        return bun;
    }

    /// <summary>
    /// T must derive from PattyStove, which SausagesStove does, since the same helper builds both
    /// kinds.
    /// </summary>
    static T Stove<T>(string name, int unlockedNumber) where T : PattyStove
    {
        T stove = Add<T>(name);
        stove.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/Stove");
        // Stove 0 of each kind is open; the others open by the stove upgrade flags.
        stove.isLocked = unlockedNumber > 0;
        stove.unlockedNumber = unlockedNumber;
        return stove;
    }

    static void MakeMeat<T>(string name, StoveManager stoves) where T : Meat
    {
        // Each meat gets its own tray object at the root. Sprite paths join a prefix and the name,
        // so "Patty" loads "GameImages/RawPatty", "CookedPatty" and "BurntPatty".
        T meat = Add<T>(name, Obj(name + "Tray"));
        meat.gameObject.AddComponent<Image>().sprite = Sprite("GameImages/Raw" + name);
        meat.cookedImage = Sprite("GameImages/Cooked" + name);
        meat.burntImage = Sprite("GameImages/Burnt" + name);
        meat.stoveManager = stoves;
    }
    #endregion

    #region SHOP
    /// <summary>
    /// Builds the shop. Upgrade tiles and the boost share the single shop dialog, and each manager
    /// gets its own confirm dialog with OK and close buttons.
    /// </summary>
    static void Shop()
    {
        Sound();
        LevelManager level = Add<LevelManager>("LevelManager");
        level.coinsText = Add<Text>("Coins", level.gameObject);
        GameObject shop = Dialog("Shop");
        // Closing hides the overlay, which takes the dialog inside it out of view with it.
        Btn("CloseShop", shop, () => shop.transform.parent.gameObject.SetActive(false));

        UpgradeItemsManager upgrades = Add<UpgradeItemsManager>("UpgradeItemsManager");
        upgrades.levelManager = level;
        upgrades.shop = shop;
        GameObject dialog = upgrades.unlockItemDialogue = Dialog("UpgradeDialogue");
        upgrades.quatityInformationPart = Obj("Quantity", dialog, false);
        upgrades.quantityImageOfDialogue = new[] { Img("QuantityFrom", upgrades.quatityInformationPart), Img("QuantityTo", upgrades.quatityInformationPart) };
        upgrades.textQuantityOfDialogue = new[] { Add<Text>("QuantityFromText", upgrades.quatityInformationPart), Add<Text>("QuantityToText", upgrades.quatityInformationPart) };
        upgrades.advantageInformationPart = Obj("Advantage", dialog, false);
        upgrades.advatageImageOfDialogue = new[] { Img("AdvantageFrom", upgrades.advantageInformationPart), Img("AdvantageTo", upgrades.advantageInformationPart) };
        upgrades.textAdvantageOfDialogue = new[] { Add<Text>("AdvantageFromText", upgrades.advantageInformationPart), Add<Text>("AdvantageToText", upgrades.advantageInformationPart) };
        upgrades.dialogueInformationPart = Obj("NeedCoins", dialog, false);
        upgrades.textOfInformation = Add<Text>("NeedText", upgrades.dialogueInformationPart);
        upgrades.coinImageForShop = Img("ShopCoin", dialog, "GameImages/Coins", false);
        Btn("UpgradeOK", dialog, upgrades.clickOnOkButton);
        Btn("UpgradeClose", dialog, upgrades.clickOnCrossButtn);

        GlassCoinsUpgrade glasses = Add<GlassCoinsUpgrade>("Glasses");
        glasses.glassImages = new[] { Img("Glass1", glasses.gameObject, "GameImages/Glass"), Img("Glass2", glasses.gameObject, "GameImages/Glass") };
        // The juicer tile is made first so it can be given the glasses and the upgraded glass
        // sprite before it joins the list.
        JuicerMachineUpgrade juicer = Tile<JuicerMachineUpgrade>("JuicerMachineUpgrade", upgrades, true);
        juicer.glassCoinsUpgrade = glasses;
        juicer.upgradedGlass = Sprite("Upgrade Images/Glass");
        // The plates tile is built without advantage sprites, so its two advantage arrays are
        // empty.
        upgrades.upgradeItems = new UpgradeItems[]
        {
            Tile<PattyBurgerUpgrade>("PattyBurgerUpgrade", upgrades, true),
            Tile<PattyMeatUpgrade>("PattyMeatUpgrade", upgrades, true),
            Tile<PlatesUpgrade>("PlatesUpgrade", upgrades, false),
            Tile<StoveUpgrade>("StoveUpgrade", upgrades, true),
            juicer
        };

        BoostsManager boosts = Add<BoostsManager>("BoostsManager");
        boosts.levelManager = level;
        boosts.shop = shop;
        // The informational parts start hidden inside the dialog.
        GameObject boostDialog = boosts.bootsDialogue = Dialog("BoostDialogue");
        boosts.textForStatment = Add<Text>("Statement", boostDialog);
        boosts.priceText = Add<Text>("BoostPrice", boostDialog, false);
        boosts.dialogueInformationPart = Obj("BoostNeedCoins", boostDialog, false);
        boosts.textOfInformation = Add<Text>("BoostNeedText", boosts.dialogueInformationPart);
        boosts.coinImageForShop = Img("BoostShopCoin", boostDialog, "GameImages/Coins", false);
        Btn("BoostOK", boostDialog, boosts.clickOnOkButton);
        Btn("BoostClose", boostDialog, boosts.clickOnCrossButtn);
        GameObject information = boosts.dialogueInformation = Dialog("BoostInformation");
        boosts.informationOfunlockItem = Add<Text>("Requirement", information);
        Btn("CloseInformation", information, () => information.transform.parent.gameObject.SetActive(false));

        // The boost is built with its locked sprite, and changeImage holds the sprite that
        // replaces it.
        CustomerBoost boost = Add<CustomerBoost>("CustomerBoost", boosts.gameObject);
        Obj("BoostOn", boost.gameObject, false);
        boost.gameObject.AddComponent<Image>().sprite = Sprite("Boosts/CustomerBoostLocked");
        boost.gameObject.AddComponent<Button>().onClick.AddListener(boost.clickOnBoost);
        boost.boostsManager = boosts;
        boost.changeImage = Sprite("Boosts/CustomerBoost");
        // Price in coins. The two strings are the text shown in the boost dialog and the unlock
        // requirement.
        boost.priceOfBoost = 150;
        boost.textForStatemt = "Customers wait for their food without a timer";
        boost.unlockReqString = "Reach level 16 to unlock";
        boosts.boosts = new Boosts[] { boost };
    }

    /// <summary>
    /// Builds an upgrade tile under the manager, with a click that calls the tile's own upgrade
    /// handler.
    /// </summary>
    static T Tile<T>(string name, UpgradeItemsManager manager, bool hasAdvantage) where T : UpgradeItems
    {
        T tile = Add<T>(name, manager.gameObject);
        tile.upgradeItemsManager = manager;
        tile.gameObject.AddComponent<Image>();
        tile.gameObject.AddComponent<Button>().onClick.AddListener(tile.clickOnUpgrade);
        // For example, "PattyMeatUpgrade" loads "Upgrades/PattyMeatUpgrade 1" through
        // "Upgrades/PattyMeatUpgrade 4".
        tile.upgradeImages = Sprites("Upgrades/" + name, 4);
        tile.quantityImage = Sprites("Upgrades/Quantity", 2);
        tile.changeQuantityImage = Sprites("Upgrades/QuantityUpgraded", 2);
        tile.advantageImage = hasAdvantage ? Sprites("Upgrades/Advantage", 2) : new Sprite[0];
        tile.changeAdvantageImage = hasAdvantage ? Sprites("Upgrades/AdvantageUpgraded", 2) : new Sprite[0];
        tile.finishUpgradeImage = Img(name + "Finished", tile.gameObject, "Upgrades/Finished", false);
        tile.coinsInfoText = Add<Text>(name + "Price", tile.gameObject);
        // The last child marks the tile recommended.
        Obj(name + "Recommended", tile.gameObject, false);
        return tile;
    }
    #endregion

    /// <summary>
    /// Builds one button per named method of the sample script, each button named after the method
    /// it calls.
    /// </summary>
    static void AdSample()
    {
        exampleScript sample = Add<exampleScript>("AdSample");
        string[] calls = { "purchaseIAppItem", "showBanner", "hideBanner", "showExitAd", "showRewardedVideo", "showPauseAd", "showGamePlayAd",
            "showMainMenu", "logEvent", "sendFeedbackEmail", "rateApp", "showAcievements", "showLeaderboard", "showPanelView" };
        foreach (string call in calls)
        {
            // CreateDelegate binds the method with that exact name on this instance. It throws if
            // there is no parameterless void method by that name.
            Btn(call, sample.gameObject, (Action)Delegate.CreateDelegate(typeof(Action), sample, call));
        }
    }

    #region BUILDING
    /// <summary>
    /// Both kitchen and shop call this, so each scene gets its own SoundManager.
    /// </summary>
    static void Sound()
    {
        SoundManager sound = Add<SoundManager>("SoundManager");
        sound.musicSource = sound.gameObject.AddComponent<AudioSource>();
        sound.effectsSource = sound.gameObject.AddComponent<AudioSource>();
        // GetFields returns only public fields. Every public AudioClip field is loaded from
        // Resources using the field's own name as the path, and a missing clip leaves it null.
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip)) field.SetValue(sound, Resources.Load<AudioClip>(field.Name));
        }
    }

    /// <summary>
    /// The object is parented before SetActive, so an object created inactive never runs its
    /// components' Awake until something activates it.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // With no parent the object stays at the scene root.
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Adds the component after Obj has set the active state, so a component on an inactive object
    /// is not awakened here.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// With no sprite path the image is left without a sprite, for code to fill in later.
    /// </summary>
    static Image Img(string name, GameObject parent, string sprite = null, bool active = true)
    {
        Image image = Add<Image>(name, parent, active);
        if (sprite != null) image.sprite = Sprite(sprite);
        return image;
    }

    /// <summary>
    /// Adds only a Button, with no Image. The listener is the whole behaviour of the button.
    /// </summary>
    static void Btn(string name, GameObject parent, Action onClick)
    {
        Add<Button>(name, parent).onClick.AddListener(onClick);
    }

    /// <summary>A dialog inside its own overlay, both hidden until shown.</summary>
    static GameObject Dialog(string name)
    {
        // Both overlay and dialog start hidden, so showing one means activating the overlay (the
        // dialog's parent) and the dialog, as GameManager.callRateDialogue does.
        return Obj(name, Obj(name + "Overlay", null, false), false);
    }

    /// <summary>
    /// Resources.Load returns null when nothing is at the path, which leaves the field or image
    /// empty.
    /// </summary>
    static Sprite Sprite(string path) => Resources.Load<Sprite>(path);

    static Sprite[] Sprites(string path, int count)
    {
        Sprite[] sprites = new Sprite[count];
        // Numbers start at 1 with a space before them, for example ("Upgrades/Quantity", 2) loads
        // "Upgrades/Quantity 1" and "Upgrades/Quantity 2".
        for (int i = 0; i < count; i++) sprites[i] = Sprite(path + " " + (i + 1));
        return sprites;
    }

    /// <summary>
    /// A new array on each call, in goal order: coins, dishes, thumbs up.
    /// </summary>
    static Sprite[] Goals() => new[] { Sprite("GameImages/Coins"), Sprite("GameImages/Dishes"), Sprite("GameImages/ThumbsUp") };

    /// <summary>
    /// Tier order follows the folders: "Upgrade Images", then "Upgrade Images 2", then "Upgrade
    /// Images 3".
    /// </summary>
    static Sprite[] Tiers(string name) => new[] { Sprite("Upgrade Images/" + name), Sprite("Upgrade Images 2/" + name), Sprite("Upgrade Images 3/" + name) };
    #endregion
}
