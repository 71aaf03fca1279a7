/*
 * Keeps the game's economy numbers: a persistent singleton that serves item prices, cooking timers
 * and the coin total from PlayerPrefs, and loads level targets and customer orders from a JSON
 * resource. Awake keeps the first instance across scene loads and destroys later copies; Start
 * then parses the GameData text asset once and fills the level fields through initializeData,
 * which can be called again to switch levels. Every price and timer property reads its saved value
 * with the matching inspector field as fallback, and every setter writes both the field and the
 * saved value.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ItemsEconomy : MonoBehaviour
{
	/// <summary>
	/// Set by the first Awake; later copies destroy themselves, so this keeps pointing at the
	/// surviving object.
	/// </summary>
	public static ItemsEconomy instance;

	#region Item Price
	public int priceOfPattyBun;
	public int priceOfPatty;
	public int priceOfVegitable;
	public int priceOfPattyBunSauce;
	public int priceOfHotDog;
	public int priceOfSausage;
	public int priceOfHotDogSauce;
	public int priceOfColdDrink;
	public int priceOfFries;
	public int priceOfRice;
	public int priceOfNoodle;
	public int timerOfCookingPattyStove;
	public int timerOfCookingSausagesStove;
	public int timerOfBurningPattyStove;
	public int timerOfBurningSausagesStove;
	public int timerOfJuicer; 
	public int timerOfFryer;
	#endregion

	/// <summary>
	/// Scratch copy of the coin total, refreshed from PlayerPrefs only by the coin setter and
	/// SUBTRACT_TOTAL_COINS_OF_GAME; reads go through SET_GET_TOTAL_COINS_OF_GAME, whose getter
	/// ignores this field.
	/// </summary>
	public int totalCoinsOfGame;

	#region Other Variables
	[Header("Json Part")]
	public string readerJsonData;
	public  JsonData orderData;

	[Header("Level Information")]
	public int levelNumber;
	public int subLevelNumber;
	public int targetTime;
	public int targetDishes;
	public int targetThumbsUp;
	public int targetCoins;
	public int targetKeys;
	public int targetCustomerTime;
	public int totalCustomerOfLevel;

	/// <summary>
	/// One inner list per customer, holding that customer's order strings in Order 1, Order 2 and
	/// onward sequence.
	/// </summary>
	public List<List<string>> levelDataList = new List<List<string>>();
	#endregion

	void Start ()
	{
		// Resources.Load searches folders named Resources; if the asset is not found it returns
		// null, and reading text on the next line throws.
		TextAsset gameDataAsset = (TextAsset)Resources.Load ("GameData", typeof(TextAsset));
		readerJsonData = gameDataAsset.text;
		orderData = JsonMapper.ToObject (readerJsonData);
		// Fills the level fields once at startup; callers that need a different level call
		// initializeData again afterwards.
		initializeData (11, 2);
	}

	public void initializeData(int levelNumberFromLevel, int subLevelNumberFromLevel)
	{
		// Clearing first keeps customers from a previous call out of the new level's list.
		levelDataList.Clear ();
		levelNumber = levelNumberFromLevel;
		// levelNumber indexes the JSON as given, while the sub-level arrives 1-based and is stored
		// 0-based: a call with 11 and 2 reads orderData[0][11][1][0].
		subLevelNumber = subLevelNumberFromLevel - 1;
		JsonData levelData = orderData [0] [levelNumber] [subLevelNumber] [0];
		targetTime = (int)levelData ["Time"];
		targetDishes = (int)levelData ["Dishes"];
		targetThumbsUp = (int)levelData ["Thumbs Up"];
		targetCoins = (int)levelData ["Coins"];
		targetKeys = (int)levelData ["Key"];
		targetCustomerTime = (int)levelData ["Customer Time"];
		JsonData customers = levelData ["Customers"];
		for (int i = 0; i < customers.Count; i++)
		{
			List<string> customerOrders = new List<string> ();
			// The inner count is the number of keys in the customer object, and each key is
			// expected to be named Order 1 through Order n, so a customer with three entries
			// yields the strings under Order 1, Order 2 and Order 3.
			for (int j = 0; j < customers [i].Count; j++)
			{
				customerOrders.Add ((string)customers [i] ["Order " + (j + 1)]);
			}
			levelDataList.Add (customerOrders);
		}
		// The customer total equals the number of entries under Customers, and is zero if that
		// array is empty.
		totalCustomerOfLevel = levelDataList.Count;
	}

	void Awake ()
	{
		// Singleton guard: the return keeps a duplicate that is being destroyed from also marking
		// itself to survive scene loads.
		if (instance == null) {
			instance = this;
		} else {
			Destroy (gameObject);
			return;
		}
		DontDestroyOnLoad (gameObject);
	}

	#region PRICE OF ITEMS
	//==========Price of Burger Items=======

	//Getting Set Price of PattyBun Item
	public int PRICE_OF_PATTY_BUN
	{
		// Returns the saved price if one exists, otherwise the inspector field; once a value is
		// saved, later inspector changes are ignored. Example: with the field at 10 and nothing
		// saved the result is 10; after assigning 15, later reads return 15.
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfPattyBun, priceOfPattyBun);
			#endregion
		}
		set
		{
			priceOfPattyBun = value;
			PlayerPrefs.SetInt (GameConstants.priceOfPattyBun, value);
		}

	}

	public int PRICE_OF_VEGITABLE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfVegitable, priceOfVegitable);
			#endregion
		}
		set
		{
			priceOfVegitable = value;
			PlayerPrefs.SetInt (GameConstants.priceOfVegitable, value);
		}

	}

	public int PRICE_OF_PATTY_BUN_SAUCE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfPattyBunSauce, priceOfPattyBunSauce);
			#endregion
		}
		set
		{
			priceOfPattyBunSauce = value;
			PlayerPrefs.SetInt (GameConstants.priceOfPattyBunSauce, value);
		}

	}

	//==========Price of HotDog Items=======


	//Getting Set Price of HotDog Item
	public int PRICE_OF_HOT_DOG
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfHotDog, priceOfHotDog);
			#endregion
		}
		set
		{
			priceOfHotDog = value;
			PlayerPrefs.SetInt (GameConstants.priceOfHotDog, value);
		}

	}

	public int PRICE_OF_HOT_DOG_SAUCE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfHotDogSauce, priceOfHotDogSauce);
			#endregion
		}
		set
		{
			priceOfHotDogSauce = value;
			PlayerPrefs.SetInt (GameConstants.priceOfHotDogSauce, value);
		}

	}

	//==========Price of Drinks Items=======
	public int PRICE_OF_COLD_DRINK
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfColdDrink, priceOfColdDrink);
			#endregion
		}
		set
		{
			priceOfColdDrink = value;
			PlayerPrefs.SetInt (GameConstants.priceOfColdDrink, value);
		}

	}

	public int PRICE_OF_FRIES
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfFries, priceOfFries);
			#endregion
		}
		set
		{
			priceOfFries = value;
			PlayerPrefs.SetInt (GameConstants.priceOfFries, value);
		}

	}

	public int PRICE_OF_RICE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfRice, priceOfRice);
			#endregion
		}
		set
		{
			priceOfRice = value;
			PlayerPrefs.SetInt (GameConstants.priceOfRice, value);
		}

	}

	public int PRICE_OF_NOODLES
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.priceOfNoodles, priceOfNoodle);
			#endregion
		}
		set
		{
			priceOfNoodle = value;
			PlayerPrefs.SetInt (GameConstants.priceOfNoodles, value);
		}

	}

	public int PRICE_OF_PATTY
	{
		get
		{
			return PlayerPrefs.GetInt (GameConstants.priceOfPatty, priceOfPatty);
		}
		set
		{
			priceOfPatty = value;
			PlayerPrefs.SetInt (GameConstants.priceOfPatty, value);
		}

	}

	public int PRICE_OF_SAUSAGES
	{
		get
		{
			return PlayerPrefs.GetInt (GameConstants.priceOfSausages, priceOfSausage);
		}
		set
		{
			priceOfSausage = value;
			PlayerPrefs.SetInt (GameConstants.priceOfSausages, value);
		}

	}

	public int TIMER_OF_COOKING_PATTY_STOVE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfCookingPattyStove, timerOfCookingPattyStove);
			#endregion
		}
		set
		{
			timerOfCookingPattyStove = value;
			PlayerPrefs.SetInt (GameConstants.timerOfCookingPattyStove, value);
		}

	}

	public int TIMER_OF_BURNING_PATTY_STOVE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfBurningPattyStove, timerOfBurningPattyStove);
			#endregion
		}
		set
		{
			timerOfBurningPattyStove = value;
			PlayerPrefs.SetInt (GameConstants.timerOfBurningPattyStove, value);
		}

	}

	public int TIMER_OF_COOKING_SAUSAGES_STOVE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfCookingSausagesStove, timerOfCookingSausagesStove);
			#endregion
		}
		set
		{
			timerOfCookingSausagesStove = value;
			PlayerPrefs.SetInt (GameConstants.timerOfCookingSausagesStove, value);
		}

	}

	public int TIMER_OF_BURNING_SAUSAGES_STOVE
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfBurningSausagesStove, timerOfBurningSausagesStove);
			#endregion
		}
		set
		{
			timerOfBurningSausagesStove = value;
			PlayerPrefs.SetInt (GameConstants.timerOfBurningSausagesStove, value);
		}

	}

	public int TIMER_OF_JUICER
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfJuicer, timerOfJuicer);
			#endregion
		}
		set
		{
			timerOfJuicer = value;
			PlayerPrefs.SetInt (GameConstants.timerOfJuicer, value);
		}

	}

	public int TIMER_OF_FRYER
	{
		get
		{
			#region MyCode
			return PlayerPrefs.GetInt (GameConstants.timerOfFryer, timerOfFryer);
			#endregion
		}
		set
		{
			timerOfFryer = value;
			PlayerPrefs.SetInt (GameConstants.timerOfFryer, value);
		}

	}

	public int SET_GET_TOTAL_COINS_OF_GAME
	{
		get
		{
			#region MyCode
			// With nothing saved, the coin total reads as 0.
			return PlayerPrefs.GetInt (GameConstants.totalCoins,0);
			#endregion
		}
		// Assigning adds to the total rather than replacing it: with 50 coins saved, setting this
		// property to 20 leaves 70 stored.
		set
		{
			totalCoinsOfGame = PlayerPrefs.GetInt (GameConstants.totalCoins,0);
			totalCoinsOfGame += value;
			PlayerPrefs.SetInt (GameConstants.totalCoins, totalCoinsOfGame);
		}

	}

	/// <summary>
	/// Subtracts with no floor at zero; BoostsManager checks the balance before calling, so from
	/// that path a price above the saved total never reaches here.
	/// </summary>
	public void SUBTRACT_TOTAL_COINS_OF_GAME(int coins)
	{
		totalCoinsOfGame = PlayerPrefs.GetInt (GameConstants.totalCoins,0);
		totalCoinsOfGame -= coins;
		PlayerPrefs.SetInt (GameConstants.totalCoins, totalCoinsOfGame);
	}
	#endregion
}
