/*
 * Wires UI buttons to the ad, analytics, rating, feedback, achievement and leaderboard helpers by
 * forwarding each public method to a static call, and implements the in-app purchase callbacks,
 * which only log, with success also setting purchaseSuccess. Start subscribes
 * onRewardedVideoAdCompleted to the static rewarded-video completion event.
 */
using UnityEngine;
public class exampleScript : MonoBehaviour, IGSSInAppPurchases
{
	/// <summary>
	/// Becomes true on the first successful purchase; no code here resets it.
	/// </summary>
	private bool purchaseSuccess = false;

	void Start()
	{
		// The event is static, so OnDestroy removes this handler again.
		ConsoliAds.onRewardedVideoAdCompletedEvent += onRewardedVideoAdCompleted;
	}

	void OnDestroy()
	{
		ConsoliAds.onRewardedVideoAdCompletedEvent -= onRewardedVideoAdCompleted;
	}

	public void purchaseIAppItem()
	{
		// Passing this registers the object as the one that receives PurchaseSuccessful or
		// PurchaseFailed for this product.
		GSSInAppPurchases.PurchaseItem("com.gss.policesniperguard.unlockallguns", this);
	}

	public void showBanner()
	{
		Debug.Log("Showing Banner.");
		ConsoliGSSUtills.showBanner();
	}

	public void hideBanner()
	{
		Debug.Log("Hiding Banner.");
		ConsoliGSSUtills.hideBanner();
	}

	public void showExitAd()
	{
		ConsoliGSSUtills.showExitAd();
		ConsoliGSSUtills.logScreen("showExitAd");
	}

	public void showRewardedVideo()
	{
		ConsoliGSSUtills.showRewardedVideo();

	}
	public void showPauseAd()
	{
		// The placement enum is cast to int because showAd takes an integer code.
		ConsoliGSSUtills.showAd ((int)AdPlacementType.LEVEL_PAUSE);
	}

	public void showGamePlayAd()
	{
		ConsoliGSSUtills.showAd ((int)AdPlacementType.GAME_PLAY);

	}

	public void showMainMenu()
	{
		ConsoliGSSUtills.showAd ((int)AdPlacementType.MAIN_MENU);
	}
	public void logEvent()
	{
		ConsoliGSSUtills.logScreen ("testScene");
	}

	public void sendFeedbackEmail()
	{
		ConsoliGSSUtills.sendFeedbackEmail ();
	}

	public void rateApp()
	{
		ConsoliGSSUtills.openRateApp ();
	}

	public void showAcievements()
	{
		GoogleGameCenter.showAcievements ();
	}

	public void showLeaderboard()
	{
		GoogleGameCenter.showLeaderboard ("");
	}

	public void showPanelView()
	{
		ConsoliGSSUtills.showPanelView ((int)PanelViewType.EXIT_SCREEN);

	}

	#region IGSSInAppPurchases implementation

	public void PurchaseSuccessful (string sku)
	{
		purchaseSuccess = true;
		Debug.Log ("Purchase Success with SKU::" + sku);
	}

	public void PurchaseFailed (string sku)
	{
		Debug.Log ("Purchase Cancelled with SKU::" + sku);

	}

	/// <summary>
	/// Called through the event hooked in Start for each completed rewarded video while this object
	/// exists; it only logs.
	/// </summary>
	public void onRewardedVideoAdCompleted()
	{
		Debug.Log ("Rewarded Video Ad Shown...User shall be reawarded Here.");
	}
	#endregion

	public void signinSuccess()
	{
		Debug.Log ("Google Game Center SIgned in Success Client.");
	}

	public void signinFail()
	{
		Debug.Log ("Google Game Center SIgned in FAIL Client.");
	}
}
