using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A burger bun; its copies go on plates for patties.
/// </summary>
public class PattyBun : Bun
{
    [Header("Item")]
    public int priceOfItem;
    public string nameOfItem;

    /// <summary>
    /// Later flags are checked after earlier ones, so the highest unlocked picture wins; copies
    /// made afterwards take it too.
    /// </summary>
    public override void upgradeItem()
    {
        for (int i = 1; i <= upgradedBunImage.Length; i++)
        {
            if (PlayerPrefs.GetInt(GameConstants.upgradePattyBurger + i, 0) == 1)
            {
                bunImages = upgradedBunImage[i - 1];
                transform.GetComponent<Image>().sprite = bunImages;
            }
        }
    }
}
