/*
 * Central table of shared constants: nine integer codes for the player's facing and idle states,
 * and string keys under which progress, settings, tutorial flags, purchase flags, prices, timers
 * and unlocks are stored. ItemsEconomy uses the coin, price and timer keys with PlayerPrefs,
 * reading each with a fallback default and writing on every set. The class holds only static
 * members, so no instance is needed and values are read straight off the type. Saved data is found
 * by the exact key text, so changing a string here makes earlier saved values unreachable under
 * the new text.
 */
using UnityEngine;

public class GameConstants
{
	/// <summary>
	/// Front has no initializer and so holds the default 0, which makes the nine codes run from 0
	/// through 8 with no gap or repeat.
	/// </summary>
	public static readonly int Front;
	public static readonly int Back = 1;
	public static readonly int Left = 2;
	public static readonly int Right = 3;
	public static readonly int IdleFront = 4;
	public static readonly int IdleLeft = 5;
	public static readonly int  IdleRight = 6;
	public static readonly int IdleBack = 7;
	public static readonly int IdleOnCashier = 8;

	/// <summary>
	/// These keys are plain static fields, not readonly, so any code may reassign them at runtime,
	/// and every later read or write then uses the new text. totalCoins is the key behind the coin
	/// total that ItemsEconomy saves and spends.
	/// </summary>
	public static string isCoinsGiven = "IsCoinsGiven";
	public static string gameMode = "GameMode";
	public static string soundStatus = "SoundStatus";
	public static string musicStatus = "MusicStatus";
	public static string totalCoins = "TotalCoins";
	public static string ticketTutorial = "ticketTutorial";
	public static string stampTutorial = "StampTotorial";
	public static string stampClickTutorial = "StampClickTutorial";
	public static string pressTotalForTicketMode = "PressTotalForTicketMode";
	public static string resturenItemToturial = "ResturentItemTotrila";
	public static string gamePlayNumber = "GamePlayNumber";
	public static string starsOfGamePlay = "StarsOfGamePlay";
	public static string currentLevelOfCategoryNumber = "CurrentLevelOfCategoryNumber";
	public static string unlockCrediteCardMachine = "unlockedCrediteCardMachine";
	public static string unlockScanningMachine = "unlockedMobileScanningMachine";
	public static string tutorialStatus = "TutorialStatus";
	public static string isRobotDialogueShown = "isRobotDialogueShown";
	public static string isCandyDialogueShown = "isCandyDialogueShown";
	public static string rateUsDialogueStatus = "rateUsStatusDialogue";

	/// <summary>
	/// From here the fields are static readonly: they are fixed once the type initializes and
	/// cannot be reassigned, unlike the plain static strings above and the two purchase blocks
	/// further down.
	/// </summary>
	public static readonly string isRemoveAds = "isAdsRemoved";
	public static readonly string isunlockAll = "isunlockAll";
	public static readonly string stateOfPlayer = "State";
	public static readonly string pattyToturial = "isPattyTutorialPlayed";
	public static readonly string sausagesToturial = "isSausagesTutorialPlayed";
	public static readonly string coldDrinkToturial = "isColdDrinkTutorialPlayed";
	public static readonly string friesToturial = "isFriesTutorialPlayed";
	public static readonly string riceToturial = "isRiceTutorialPlayed";
	public static readonly string noodlesToturial = "isNoodlesTutorialPlayed";

	/// <summary>
	/// The stove, plate, bun, sauce and click tutorial flags follow the same is...Played pattern as
	/// the ingredient flags; two constants holding identical text would read and write one shared
	/// stored value.
	/// </summary>
	public static readonly string pattyStoveToturial = "isPattyStoveTutorialPlayed";
	public static readonly string sausagesStoveToturial = "isSausagesStoveTutorialPlayed";

	public static readonly string sausagesPlateToturial = "isSausagesPlateTutorialPlayed";
	public static readonly string pattyPlateToturial = "isPattyPlateTutorialPlayed";

	public static readonly string sausagesBunToturial = "isSausagesBunTutorialPlayed";
	public static readonly string pattyBunToturial = "isPattyBunTutorialPlayed";
	public static readonly string sausagesSauceToturial = "isSausagesSauceTutorialPlayed";
	public static readonly string pattySauceToturial = "isPattySauceTutorialPlayed";
	public static readonly string pattyVegiToturial = "isPattyVegiTutorialPlayed";
	public static readonly string friesClickedToturial = "isFriesClickedTutorialPlayed";
	public static readonly string glassClickedToturial = "isGlassClickedTutorialPlayed";
	public static readonly string upgradeClickedToturial = "isUpgradeClickedTutorialPlayed";
	public static readonly string riceClickedToturial = "isRiceClickedTutorialPlayed";
	public static readonly string noodlesClickedToturial = "isNoodlesClickedTutorialPlayed";
	public static readonly string keyValue = "KeyValueOfResturent";
	public static readonly string subLevels = "SubLevelsOfResturent";


	/// <summary>
	/// Like the block at the top, this block and the next are plain static fields that any code may
	/// reassign at runtime.
	/// </summary>
	public static string removeAdsPreferences = "removeadsPreference";
	public static string unlockEverythingPreferences = "unlockEverythingPreference";
	public static string coinPackOf100Preferences = "coins100Preference";
	public static string coinPackOf300Preferences = "coins300Preference";
	public static string coinPackOf700Preferences = "coins700Preference";
	public static string coinPackOf1500Preferences = "coins1500Preference";



	public static string removeAds = "com.ids.superchef.cookinggames.removeads";
	public static string unlockEverything = "com.ids.superchef.cookinggames.unlockeverything";
	public static string coinPackOf300 = "com.ids.superchef.cookinggames.coins300";
	public static string coinPackOf1000 = "com.ids.superchef.cookinggames.coins1000";
	public static string coinPackOf1500 = "com.ids.superchef.cookinggames.coins1500";
	public static string checkForWatchVideo = "CheckForRewardedVideo";

	/// <summary>
	/// Level and session keys; several key texts differ from their field names, for example
	/// categoryNumber and modeNumber, so trace saved data by the string rather than by the name.
	/// </summary>
	public static readonly string levelStar = "StarsOfLevel";
	public static readonly string shouldLevelScreenActive = "ShouldLevelScreenActive";
	public static readonly string scrolValueConstant = "ScrolValueConstant";
	public static readonly string levelNumber = "LevelNumber";
	public static readonly string levelNumberItemUnlock = "LevelNumberItemUnlock";
	public static readonly string levelNumberItemUnlockIndex = "LevelNumberItemUnlockIndex";
	public static readonly string selectedLevelTimeOfCustomer = "SelectedLevelTimeOfCustomer";
	public static readonly string selectedLevelTargetCustomers = "SelectedLevelTargetCustomers";
	public static readonly string selectedLevelTotalCustomers = "SelectedLevelTotalCustomers";
	public static readonly string categoryNumber = "NumberForGiveDataToGP";
	public static readonly string modeNumber = "EnvoinmentEffectNumber";
	public static readonly string adsCounter = "AdsCounter";
	public static readonly string dialogueCounter = "DialogueCounter";
	public static readonly string totalScore = "TotalScore";
	public static readonly string autoOfCustomer = "isAutoOnOfCustomer";
	public static readonly string autoOfStoves = "isAutoOnOfStove";
	public static readonly string keyGot = "GotKeyOfLevel";

	public static readonly string leaderBoardId = "YOUR_LEADERBOARD_ID";
	public static readonly string AchievmentId1 = "YOUR_ACHIEVEMENT_ID_1";
	public static readonly string AchievmentId2 = "YOUR_ACHIEVEMENT_ID_2";
	public static readonly string AchievmentId3 = "YOUR_ACHIEVEMENT_ID_3";
	public static readonly string AchievmentId4 = "YOUR_ACHIEVEMENT_ID_4";
	public static readonly string AchievmentId5 = "YOUR_ACHIEVEMENT_ID_5";



	/// <summary>
	/// Price and timer keys read and written by the matching ItemsEconomy properties. When a key
	/// has no saved value, that property returns the component's inspector field, so renaming a key
	/// falls back to the inspector default. priceOfRice is stored under text that differs from its
	/// field name.
	/// </summary>
	public static readonly string priceOfPattyBun = "priceOfPattyBun";
	public static readonly string priceOfPatty = "priceOfPatty";
	public static readonly string priceOfVegitable = "priceOfVegitable";
	public static readonly string priceOfPattyBunSauce = "priceOfPattyBunSauce";
	public static readonly string priceOfHotDog = "priceOfHotDog";
	public static readonly string priceOfSausages = "priceOfSausages";
	public static readonly string priceOfHotDogSauce = "priceOfHotDogSauce";
	public static readonly string priceOfColdDrink = "priceOfColdDrink";
	public static readonly string priceOfFries = "priceOfFries";
	public static readonly string priceOfNoodles = "priceOfNoodles";
	public static readonly string priceOfRice = "priceOfRices";
	public static readonly string timerOfCookingPattyStove = "timerOfCookingPattyStove";
	public static readonly string timerOfCookingSausagesStove = "timerOfCookingSausagesStove";
	public static readonly string timerOfBurningPattyStove = "timerOfBurningPattyStove";
	public static readonly string timerOfBurningSausagesStove = "timerOfBurningSausagesStove";
	public static readonly string timerOfJuicer = "timerOfJuicer";
	public static readonly string timerOfFryer = "timerOfFryer";
	/// <summary>
	/// The unlock and upgrade values end with an underscore; a key built by appending an index
	/// would keep one stored value per index, for example UNLOCK_STOVE_ plus 2 giving
	/// UNLOCK_STOVE_2.
	/// </summary>
	public static readonly string unlockStoves = "UNLOCK_STOVE_";
	public static readonly string unlockPlates = "UNLOCK_PLATE_";
	public static readonly string unlockJuiceGlasses = "UNLOCK_JUICE_GLASSES_";
	public static readonly string unlockFriesPackets = "UNLOCK_FRIES_PACKET_";
	public static readonly string unlockVegitables = "UNLOCK_VEGITABLE_";
	public static readonly string unlockBuns = "UNLOCK_BUNS_";

	/// <summary>
	/// Each upgrade key is matched by its exact text, not by its field name; riceUpgraded, for one,
	/// is stored under RICE_MEAT_PATTY_.
	/// </summary>
	public static readonly string coinsUpgraded = "UPGRADED_COINS_";
	public static readonly string meatPattyUpgraded = "UPGRADED_MEAT_PATTY_";
	public static readonly string riceUpgraded = "RICE_MEAT_PATTY_";
	public static readonly string meatSausageUpgraded = "UPGRADED_MEAT_SAUSAGES_";
	public static readonly string sauceUpgraded = "UPGRADED_SAUCE_";
	public static readonly string upgradePattyBurger = "UNLOCK_PATTY_BURGER_";
	public static readonly string upgradeHotDogBurger = "UNLOCK_HOT_DOG_BURGER_";


}
