using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of everything tapped in the kitchen; isClickable lets a scene switch an item's taps off.
/// </summary>
public class TappingItems : MonoBehaviour, IPointerClickHandler
{
    [Header("Tapping")]
    public bool isClickable = true;

    /// <summary>
    /// A plain item only answers a tap with the tap sound; each kind gives its own action.
    /// </summary>
    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable)
        {
            SoundManager._instance.itemTapSound(1);
        }
    }
}
