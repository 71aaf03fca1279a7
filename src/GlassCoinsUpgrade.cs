using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The juice glasses' pictures, changed by the juicer upgrade.
/// </summary>
public class GlassCoinsUpgrade : MonoBehaviour
{
    [Header("UI Stuff")]
    public Image[] glassImages;

    public void changeGlassUpgradeImages(Sprite glass)
    {
        for (int i = 0; i < glassImages.Length; i++)
        {
            glassImages[i].sprite = glass;
        }
    }
}
