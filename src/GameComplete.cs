/*
 * Runs the end-of-level screens. On a win, levelCompleted saves unlock and sub-level progress to
 * PlayerPrefs, fills the texts and bounces the dialog with DOTween. When that animation ends, it
 * starts the coin count-up, which then asks callAd whether to show an ad. On a loss, levelFailed
 * shows progress toward the current task and sets Time.timeScale to 0 once its bounce ends, so the
 * button handlers set it back to 1 before loading a scene. The rewarded-video event is subscribed
 * in Start and removed in OnDestroy, and a reward is granted only while
 * GameConstants.checkForWatchVideo is "GameComplete".
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameComplete : MonoBehaviour
{
    [Header("Managers")]
    public GameManager gameManager;

    [Header("GameObjects")]
    public GameObject levelCompleteDialogue;
    public GameObject levelFailDialogue;

    [Header("UI Stuff")]
    public Image congradulationText;
    public Image targetImageOnLevelFail;
    public Sprite[] targetImageSprite;

    /// <summary>
    /// Index 0 is the level label on the complete dialog and index 1 is the label on the fail
    /// dialog.
    /// </summary>
    public Text[] levelText;
    /// <summary>
    /// Index 0 holds the achieved amount and index 1 holds "/target".
    /// </summary>
    public Text[] targetTextForLevelFail;
    public Text keyText;
    public Text totalCoinsText;

    //Particles
    [Header("Particles")]
    public ParticleSystem starsParticles;

    void Start()
    {
        // This is balanced by the unsubscribe in OnDestroy, so a destroyed instance is not called
        // when a video finishes.
        ConsoliAds.onRewardedVideoAdCompletedEvent += giveRewardOnVideo;
    }
    void OnDestroy()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= giveRewardOnVideo;

    }
    public void levelCompleted()
    {
        // Level 30 unlocks no following level. Any other level sets the flag for levelNumber + 1.
        if (gameManager.levelNumber != 30)
        {
            PlayerPrefs.SetInt(GameConstants.levelNumber + (gameManager.levelNumber + 1), 1);
        }
        // Stores the next sub-level index under a per-level key. For example, level 4 at sub-level
        // 2 stores 3.
        PlayerPrefs.SetInt(GameConstants.levelNumber + GameConstants.subLevels + gameManager.levelNumber, gameManager.subLevelNumber + 1);

        SoundManager._instance.stopMusic();
        SoundManager._instance.levelCompleteSound();

        //Texts
        levelText[0].text = "Level " + gameManager.levelNumber + " - " + (gameManager.subLevelNumber + 1);
        keyText.text = "" + gameManager.targetLKeys;

        PlayerPrefs.SetInt(GameConstants.keyGot + gameManager.levelNumber, gameManager.targetLKeys);

        levelCompleteDialogue.transform.parent.gameObject.SetActive(true);
        levelCompleteDialogue.SetActive(true);
        // The dialog scales to 1.2 and back to 1 over 0.6 s in total. The coin count, the banner
        // animation and the particles start only after that.
        levelCompleteDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            levelCompleteDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.3f).OnComplete(() =>
            {
                StartCoroutine(countTotalCoins());
                congradulationText.enabled = true;
                congradulationText.GetComponent<Animation>().Play();
                starsParticles.gameObject.SetActive(true);
            });
        });

        //Logs
        ConsoliGSSUtills.logScreen("Level " + gameManager.levelNumber + " - " + (gameManager.subLevelNumber + 1) + " Completed");
        PlayerPrefs.SetInt("LevelFailedConsegtive", 0);
    }

    public void levelFailed()
    {
        SoundManager._instance.stopMusic();
        SoundManager._instance.levelFailSound();

        //Texts
        levelText[1].text = "Level " + gameManager.levelNumber + " - " + (gameManager.subLevelNumber + 1);
        // currentTask indexes the sprite array and picks which counters to show: 0 is coins, 1 is
        // dishes served and 2 is thumbs up. Any other value leaves the target texts unchanged.
        targetImageOnLevelFail.sprite = targetImageSprite[gameManager.currentTask];

        if (gameManager.currentTask == 0)
        {
            targetTextForLevelFail[0].text = "" + gameManager.currentCoins;
            targetTextForLevelFail[1].text = "/" + gameManager.targetLCoins;
        }
        else if (gameManager.currentTask == 1)
        {
            targetTextForLevelFail[0].text = "" + gameManager.serveDishes;
            targetTextForLevelFail[1].text = "/" + gameManager.targetLDishes;
        }
        // Thumbs Up
        else if (gameManager.currentTask == 2)
        {
            targetTextForLevelFail[0].text = "" + gameManager.thumbsUp;
            targetTextForLevelFail[1].text = "/" + gameManager.targetLThumbsUp;
        }

        levelFailDialogue.transform.parent.gameObject.SetActive(true);
        levelFailDialogue.SetActive(true);

        levelFailDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            levelFailDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
            {
                // Time is frozen only after the bounce, so the scaled-time tween can finish first.
                Time.timeScale = 0;
            });
        });
        ConsoliGSSUtills.logScreen("Level " + gameManager.levelNumber + " - " + (gameManager.subLevelNumber + 1) + " failed");
    }

    /// <summary>
    /// Shows random values below the total about every 0.05 s. The counter steps down from 1 by
    /// 0.05, which gives roughly twenty updates, or about a second. The loop then settles on the
    /// real total and calls callAd.
    /// </summary>
    private IEnumerator countTotalCoins()
    {
        int coins = ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
        float counter = 1f;
        while (true)
        {
            SoundManager._instance.coinsCountSound(0.5f);
            int randomNumber = UnityEngine.Random.Range(0, coins);
            totalCoinsText.text = "" + randomNumber;
            counter -= 0.05f;
            if (counter <= 0f)
            {
                break;
            }
            yield return new WaitForSeconds(0.05f);
        }
        totalCoinsText.text = coins + "";
        callAd();
    }

    public bool callRatingDialogue()
    {
        // The stored counter runs 0→1→2. A call at 2 shows the dialog and stores 1, so after the
        // first two calls the dialog appears on every second call.
        int ratingDialogueShowValue = PlayerPrefs.GetInt(GameConstants.dialogueCounter, 0);
        if (ratingDialogueShowValue == 2)
        {
            gameManager.callRateDialogue();
            ratingDialogueShowValue = 0;
            ratingDialogueShowValue++;
            PlayerPrefs.SetInt(GameConstants.dialogueCounter, ratingDialogueShowValue);
            return true;
        }
        ratingDialogueShowValue++;
        PlayerPrefs.SetInt(GameConstants.dialogueCounter, ratingDialogueShowValue);
        return false;
    }

    //stop Game
    private IEnumerator stopGame(int wait)
    {
        yield return new WaitForSeconds(wait);
        Time.timeScale = 0;
    }

    public void callAd()
    {
        // This follows the same pattern: 0→1, 1→2, and at 2 the ad is shown and the counter resets
        // to 0 before the increment stores 1.
        int adsShownCounter = PlayerPrefs.GetInt(GameConstants.adsCounter, 0);
        if (adsShownCounter == 2)
        {
            ConsoliGSSUtills.logScreen("GamePlay Ad Shown");
            ConsoliGSSUtills.showAd((int)AdPlacementType.GAME_PLAY);
            adsShownCounter = 0;
        }
        adsShownCounter++;
        PlayerPrefs.SetInt(GameConstants.adsCounter, adsShownCounter);
    }

    //Buttons
    public void clickOnReplay()
    {
        Time.timeScale = 1;
        commonThings("Replay Button Clicked From Game Complete");
        StartCoroutine(Load(1)); //1 Is For GamePlay
    }

    public void clickOnHome()
    {
        Time.timeScale = 1;
        commonThings("Map Button Clicked From Game Complete");
        PlayerPrefs.SetInt(GameConstants.shouldLevelScreenActive, 1);
        StartCoroutine(Load(0));
    }
    public void clickOnNext()
    {
        Time.timeScale = 1;
        commonThings("Next Button Clicked From Game Complete");
        PlayerPrefs.SetInt(GameConstants.shouldLevelScreenActive, 1);
        StartCoroutine(Load(0)); // 0 Is For Map
    }

    public void clickOnWatch()
    {
        // Tags the pending video so giveRewardOnVideo accepts its completion event.
        GameConstants.checkForWatchVideo = "GameComplete";
        ConsoliGSSUtills.logScreen("Rewarded Video Button Pressed from Game Complete Dialogue");
        SoundManager._instance.buttonSound();

        ConsoliGSSUtills.showRewardedVideo();
    }

    public void calickOnSkipLevelWatchVedio()
    {
        ConsoliGSSUtills.logScreen("Level Skiped WatchVideo Button Clicked");
        SoundManager._instance.buttonSound();
        GameConstants.checkForWatchVideo = "GameComplete";
        ConsoliGSSUtills.showRewardedVideo();
    }

    public void commonThings(string text)
    {
        Time.timeScale = 1;
        SoundManager._instance.buttonSound();
        ConsoliGSSUtills.logScreen(text);
    }

    public void giveRewardOnVideo()
    {
        Debug.Log("In Game Complete giveRewardOnVideo");

        if (GameConstants.checkForWatchVideo == "GameComplete")
        {
            Debug.Log("In Game Complete Watch Video");
            // Assigns 20 through the property, then reads it back, so the text shows whatever the
            // property holds after the assignment.
            ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME = 20;

            totalCoinsText.text = "" + ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;

            SoundManager._instance.coinsCountSound();
            ConsoliGSSUtills.logScreen("Coins updated in leaderboard");
        }
    }

    /// <summary>
    /// Shows the loading object and the device activity indicator before loading the scene by build
    /// index. Index 1 is gameplay and index 0 is the map.
    /// </summary>
    private IEnumerator Load(int number)
    {
        gameManager.uiManager.loading.SetActive(true);
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0f);
        Application.LoadLevel(number);
    }
}
