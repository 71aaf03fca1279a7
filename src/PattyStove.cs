/*
 * Cooks one meat at a time on a timer. getItem marks the stove busy, parents the meat to it,
 * slides the meat onto the stove in 0.2 seconds and starts cookItem. After timerOfCooking seconds,
 * cookItem marks the meat cooked, shows its cooked picture and plays the frying sound; after
 * timerOfBurning seconds more, it marks the meat burnt. freeStove stops that coroutine and frees
 * the stove. getItem itself checks neither isFree nor isLocked.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Cooks one raw meat at a time: cooked after the cooking timer, burnt after the burning timer
/// more. Locked stoves open by the stove upgrade flags.
/// </summary>
public class PattyStove : MonoBehaviour
{
    [Header("Other Variables")]
    public bool isFree = true;
    public bool isLocked;
    public int unlockedNumber;
    public Coroutine cookingCoroutine;

    /// <summary>
    /// Virtual so that SausagesStove can give its own times. Each time is read when its wait
    /// begins, not when the meat arrives.
    /// </summary>
    public virtual int timerOfCooking
    {
        get
        {
            return ItemsEconomy.instance.TIMER_OF_COOKING_PATTY_STOVE;
        }
    }

    public virtual int timerOfBurning
    {
        get
        {
            return ItemsEconomy.instance.TIMER_OF_BURNING_PATTY_STOVE;
        }
    }

    /// <summary>
    /// This only unlocks. When the flag is 0, isLocked keeps the value the scene gave it.
    /// </summary>
    public void upgradeItems()
    {
        if (PlayerPrefs.GetInt(GameConstants.unlockStoves + unlockedNumber, 0) == 1)
        {
            isLocked = false;
        }
    }

    public void getItem(GameObject item)
    {
        isFree = false;
        Meat meat = item.GetComponent<Meat>();
        meat.stove = this;
        item.transform.SetParent(transform);
        item.transform.DOMove(transform.position, 0.2f);
        cookingCoroutine = StartCoroutine(cookItem(meat));
    }

    public void freeStove()
    {
        if (cookingCoroutine != null)
        {
            StopCoroutine(cookingCoroutine);
        }
        isFree = true;
    }

    IEnumerator cookItem(Meat meat)
    {
        yield return new WaitForSeconds(timerOfCooking);
        meat.isCooked = true;
        meat.GetComponent<Image>().sprite = meat.cookedImage;
        SoundManager._instance.fryingCompleteSound(1);
        yield return new WaitForSeconds(timerOfBurning);
        meat.isBurnt = true;
        meat.GetComponent<Image>().sprite = meat.burntImage;
        SoundManager._instance.wrongPickSound(1);
    }
}
