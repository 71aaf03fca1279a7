/*
 * Shows progress toward the level's goal. setTargetIconAndText picks the icon by index, stores the
 * total and zeroes the count, the text and the bar. addToTarget adds to the count, rewrites
 * "done/total" and tweens the bar toward done over total.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The level's goal: its icon (0 coins, 1 dishes, 2 thumbs up), done/total and a fill bar.
/// </summary>
public class TargetedScript : MonoBehaviour
{
    [Header("UI Stuff")]
    public Image targetIcon;
    public Sprite[] targetSprites;
    public Text targetText;
    public Image targetBar;

    [Header("Other Variables")]
    public int totalTarget;
    public int doneTarget;

    public void setTargetIconAndText(int iconNumber, int total)
    {
        targetIcon.sprite = targetSprites[iconNumber];
        totalTarget = total;
        doneTarget = 0;
        targetBar.fillAmount = 0;
        targetText.text = doneTarget + "/" + totalTarget;
    }

    public void addToTarget(int number)
    {
        doneTarget += number;
        targetText.text = doneTarget + "/" + totalTarget;
        // Uses float division, so 3 of 10 fills 0.3 of the bar. A count above the total is not
        // capped.
        targetBar.DOFillAmount((float)doneTarget / totalTarget, 0.3f);
    }
}
