/*
 * Shows either the level clock or the customers left in one slot, with icon 0 choosing the timer.
 * In timer mode, setTargetIconAndText starts countDown, which takes one off each second, redraws
 * the value and calls uiManager.timeEndOfLevel at zero; stopTime halts it. In customer mode, only
 * subtractCustomer lowers the value.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Either the level clock (icon 0), counting down each second to the end of the level, or the
/// customers left (icon 1).
/// </summary>
public class TimerOrCustomer : MonoBehaviour
{
    [Header("Managers")]
    public UiMAnager uiManager;

    [Header("UI Stuff")]
    public Image icon;
    public Sprite[] iconSprites;
    public Text valueText;

    [Header("Other Variables")]
    public bool isTimer;
    public int remaining;
    public Coroutine timerCoroutine;

    public void setTargetIconAndText(int iconNumber, int total)
    {
        icon.sprite = iconSprites[iconNumber];
        isTimer = iconNumber == 0;
        remaining = total;
        showValue();
        if (isTimer)
        {
            timerCoroutine = StartCoroutine(countDown());
        }
    }

    IEnumerator countDown()
    {
        // A start value of 0 skips the loop, so timeEndOfLevel runs at once, inside
        // setTargetIconAndText.
        while (remaining > 0)
        {
            yield return new WaitForSeconds(1f);
            remaining -= 1;
            showValue();
        }
        uiManager.timeEndOfLevel();
    }

    public void stopTime()
    {
        if (timerCoroutine != null)
        {
            StopCoroutine(timerCoroutine);
        }
    }

    public void subtractCustomer()
    {
        if (!isTimer)
        {
            remaining -= 1;
            showValue();
        }
    }

    void showValue()
    {
        // For example, 125 seconds shows as 2:05.
        valueText.text = isTimer ? (remaining / 60) + ":" + (remaining % 60).ToString("00") : remaining.ToString();
    }
}
