using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hot dog bun; its copies go on plates for sausages.
/// </summary>
public class SausagesBun : Bun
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
            if (PlayerPrefs.GetInt(GameConstants.upgradeHotDogBurger + i, 0) == 1)
            {
                bunImages = upgradedBunImage[i - 1];
                transform.GetComponent<Image>().sprite = bunImages;
            }
        }
    }
}
