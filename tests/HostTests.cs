/*
 * Drives the running game through its pause and exit dialogues and through the ad sample scene. It
 * checks which objects are shown, the value of Time.timeScale and the text the game prints.
 */
using UnityEngine;
using Xunit;

public class HostTests : Scene
{
    [Fact]
    public void PauseFreezesTimeAndContinueOrExitLeave()
    {
        // Pausing is expected to set timeScale to 0 while the dialogue is up, and Continue is
        // expected to bring it back to 1.
        Run("wait 0.5", "tap PauseButton", "wait 0.5");
        Assert.True(Shown("PauseDialogue"));
        Assert.Equal(0, Time.timeScale);
        Run("tap Continue", "wait 0.5");
        Assert.False(Shown("PauseDialogue"));
        Assert.Equal(1, Time.timeScale);

        // The escape key opens the exit dialogue, not the pause one, and it also stops time.
        Run("key escape", "wait 0.5");
        Assert.True(Shown("ExitDialogue"));
        Assert.Equal(0, Time.timeScale);
        Run("tap No", "wait 0.5");
        Assert.False(Shown("ExitDialogue"));

        // Leaving for the shop from the pause dialogue is expected to restore timeScale to 1 and
        // to replace GameManager with UpgradeItemsManager.
        Run("tap PauseButton", "wait 0.5", "tap ExitToShop", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("UpgradeItemsManager"));
        Assert.False(Shown("GameManager"));
    }

    [Fact]
    public void EachAdSampleCallReachesItsStandIn()
    {
        // Scene 2 has one tappable object named after each sample call, and each tap should print
        // its matching line into output.
        Run("scene 2", "wait 0.1");
        string[] calls = { "purchaseIAppItem", "showBanner", "hideBanner", "showExitAd", "showRewardedVideo", "showPauseAd", "showGamePlayAd",
            "showMainMenu", "logEvent", "sendFeedbackEmail", "rateApp", "showAcievements", "showLeaderboard", "showPanelView" };
        foreach (string call in calls) Run("tap " + call);
        string printed = output.ToString();
        foreach (string line in new[] { "Purchase Cancelled with SKU::com.gss.policesniperguard.unlockallguns", "showBanner", "hideBanner",
            "showExitAd", "logScreen: showExitAd", "Rewarded Video Ad Shown", "showAd LEVEL_PAUSE", "showAd GAME_PLAY", "showAd MAIN_MENU",
            "logScreen: testScene", "sendFeedbackEmail", "openRateApp", "not signed in: no achievements", "no leaderboard", "showPanelView EXIT_SCREEN" })
            Assert.Contains(line, printed);
        Assert.DoesNotContain("Purchase Success", printed);
    }
}
