// Plain stand-in for the ad SDK (ConsoliAds): no ad network here, so each call prints what it was
// asked, and a rewarded video, which plays nothing, reports itself completed as a finished one would.
using System;
using UnityEngine;

public enum AdPlacementType
{
	MAIN_MENU = 1,
	GAME_PLAY = 2,
	LEVEL_PAUSE = 3
}

public enum PanelViewType
{
	EXIT_SCREEN
}

public static class ConsoliAds
{
	public static event Action onRewardedVideoAdCompletedEvent;

	internal static void rewardedVideoCompleted()
	{
		onRewardedVideoAdCompletedEvent?.Invoke();
	}
}

public static class ConsoliGSSUtills
{
	static void say(string request)
	{
		Debug.Log("[ads] " + request);
	}

	public static void logScreen(string screen) { say("logScreen: " + screen); }
	public static void showAd(int placement) { say("showAd " + (AdPlacementType)placement); }
	public static void showBanner() { say("showBanner"); }
	public static void hideBanner() { say("hideBanner"); }
	public static void showExitAd() { say("showExitAd"); }
	public static void sendFeedbackEmail() { say("sendFeedbackEmail"); }
	public static void openRateApp() { say("openRateApp"); }
	public static void showPanelView(int panel) { say("showPanelView " + (PanelViewType)panel); }

	public static void showRewardedVideo()
	{
		say("showRewardedVideo");
		ConsoliAds.rewardedVideoCompleted();
	}
}
