using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Meat in its tray is copied by a tap and the copy goes to a stove; on the stove a tap moves the
/// cooked meat onto a plate with its kind of bun, or throws the burnt meat away.
/// </summary>
public class Meat : TappingItems
{
    [Header("Managers")]
    public StoveManager stoveManager;

    [Header("Scripts")]
    public PattyStove stove;

    [Header("UI Stuff")]
    public Sprite cookedImage;
    public Sprite burntImage;

    [Header("Other Variables")]
    public bool isCooked;
    public bool isBurnt;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (!isClickable)
        {
            return;
        }
        // Only the meat in the tray has no stove; the tray keeps it and a raw copy goes to a stove.
        if (stove == null)
        {
            GameObject meat = Instantiate(gameObject, transform.position, Quaternion.identity);
            meat.transform.SetParent(transform.parent);
            meat.transform.localScale = Vector3.one;
            stoveManager.placeItemOnStove(meat);
        }
        else if (isBurnt)
        {
            SoundManager._instance.itemThrowSound(1);
            stove.freeStove();
            Destroy(gameObject);
        }
        // Cooked meat with no plate for it stays on the stove.
        else if (isCooked && stoveManager.gameManager.clickOnMeat(gameObject))
        {
            stove.freeStove();
        }
    }
}
