using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop scene's manager: shows the coin balance.
/// </summary>
public class LevelManager : MonoBehaviour
{
    [Header("UI Stuff")]
    public Text coinsText;

    void Start()
    {
        showCoins();
    }

    public void showCoins()
    {
        coinsText.text = ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME.ToString();
    }
}
