/*
 * Runs the in-level UI: the pause and exit pop-ups, the return to the main scene, and target,
 * customer and timer updates passed on to TargetedScript, TimerOrCustomer or GameManager. Pop-ups
 * open with a two-step DOTween scale to 1.2 and back to 1. Time is frozen only after that
 * animation ends. Closing sets timeScale back to 1 before its animation runs. The Escape key opens
 * the exit dialogue unless the game is completed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class UiMAnager : MonoBehaviour
{
    [Header("Managers")]
    public GameManager gameManager;


    [Header("GameObjects")]
    public GameObject pauseDialogue;
    public GameObject exitDialogue;
    public GameObject loading;



    [Header("Scripts")]
    public TargetedScript targetedScript;
    public TimerOrCustomer timerOrCustomer;



    void Start()
    {

    }



    #region PAUSE STUFF
    public void clickOnPauseButton()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popUpSound(1);
        ConsoliGSSUtills.showAd((int)AdPlacementType.LEVEL_PAUSE);
        ConsoliGSSUtills.logScreen("Pause Button Clicked from Home Button");

        // The parent holder has to be activated as well as the dialogue itself, or the dialogue
        // does not show.
        pauseDialogue.transform.parent.gameObject.SetActive(true);
        pauseDialogue.SetActive(true);
        pauseDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            pauseDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() => {
                // timeScale is set to 0 only in the final callback because DOTween's default
                // scaled-time tweens would stop if time were frozen earlier.
                Time.timeScale = 0;
            });
        });
    }

    public void clickOnContineuButton(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        // Time resumes before the close animation so that the tweens can run. The dialogue and its
        // parent are hidden only after both steps end.
        Time.timeScale = 1;

        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            dialogue.transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() => {
                dialogue.transform.parent.gameObject.SetActive(false);
                dialogue.SetActive(false);
            });
        });
    }

    public void clickOnExitButton()
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        ConsoliGSSUtills.showAd((int)AdPlacementType.MAIN_MENU);
        ConsoliGSSUtills.logScreen("Home Button Clicked from Home Button");

        // timeScale is reset before loading because Unity keeps its value across scene loads.
        Time.timeScale = 1;
        StartCoroutine(Load(0));
    }
    #endregion

    #region TARGET STUFF
    public void setTargetIconAndTextForTarget(int iconNumber, int totalTarget)
    {
        targetedScript.setTargetIconAndText(iconNumber, totalTarget);
    }

    public void setTargetIconAndTextForCustomerOrTime(int iconNumber, int totalTarget)
    {
        timerOrCustomer.setTargetIconAndText(iconNumber, totalTarget);
    }
    #endregion



    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) == true && gameManager.isGameCompleted == false)
        {
            SoundManager._instance.buttonSound(1);
            SoundManager._instance.popUpSound(1);
            exitDialogue.transform.parent.gameObject.SetActive(true);
            exitDialogue.SetActive(true);
            exitDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                exitDialogue.transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() => {
                    Time.timeScale = 0;
                });
            });
        }
    }

    public void stopTimer()
    {
        timerOrCustomer.stopTime();
    }


    /// <summary>
    /// Makes the same call as setTargetIconAndTextForTarget, but passes currentTask where that
    /// method passes an icon number.
    /// </summary>
    public void setTotalTarget(int currentTask, int targetTotal)
    {
        targetedScript.setTargetIconAndText(currentTask, targetTotal);
    }



    public void descreaseCustomerCounter()
    {
        timerOrCustomer.subtractCustomer();
    }

    public void timeEndOfLevel()
    {
        gameManager.timeEndOfLevel();
    }


    public void updateTargetedBar(int numberForUpdateBar)
    {
        targetedScript.addToTarget(numberForUpdateBar);
    }


    /// <summary>
    /// Shows the loading object and the platform activity indicator, yields once, then loads the
    /// scene at build index number. clickOnExitButton passes 0.
    /// </summary>
    IEnumerator Load(int number)
    {
        loading.SetActive(true);
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(.0f);
        Application.LoadLevel(number);
    }

}
