using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Taps copy the vegetable and send the copy to the manager, as a bun does; the source stays.
/// </summary>
public class Vegitables : TappingItems
{
    [Header("Managers")]
    public VegitableManager vegitableManager;

    [Header("GameObjects")]
    public GameObject parent;

    [Header("UI Stuff")]
    public Sprite[] upgradedImage;

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable)
        {
            if (PlayerPrefs.GetInt(GameConstants.pattyVegiToturial, 0) == 1)
            {
                Tutorial.instance.offTutorial();
            }
            GameObject vegitable = Instantiate(gameObject, transform.position, Quaternion.identity);
            vegitable.transform.SetParent(parent.transform);
            vegitable.transform.localScale = Vector3.one;
            vegitable.GetComponent<Image>().raycastTarget = false;
            vegitableManager.clickeOnVegitable(vegitable);
        }
    }

    /// <summary>
    /// Later flags are checked after earlier ones, so the highest unlocked picture wins.
    /// </summary>
    public void upgradeItem()
    {
        for (int i = 1; i <= upgradedImage.Length; i++)
        {
            if (PlayerPrefs.GetInt(GameConstants.unlockVegitables + i, 0) == 1)
            {
                transform.GetComponent<Image>().sprite = upgradedImage[i - 1];
            }
        }
    }
}
