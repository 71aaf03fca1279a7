/*
 * Drives the purchase dialog for boosts: clickOnBoosts records the tapped item and compares its
 * price with the saved coin total, clickOnOkButton then either spends the coins and applies the
 * boost or opens the shop, and clickOnCrossButtn hides the dialog. okStatus and boostedItem carry
 * the result of the first call to the OK press, and each panel opens with a quick pop to 1.2x
 * scale and back.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class BoostsManager : MonoBehaviour
{
	[Header("Managers")]
	public LevelManager levelManager;

	[Header("Scripts")]
	public Boosts[] boosts;

	[Header("GameObjects")]
	public GameObject bootsDialogue;
	public GameObject dialogueInformationPart;
	public GameObject dialogueInformation;
	public GameObject shop;
	public GameObject boostedItem;

	[Header("UI")]
	public Text textForStatment;
	public Text textOfInformation;
	public Text informationOfunlockItem;
	public Image coinImageForShop;
	public Text priceText;

	[Header("Other Variables")]
	public int totalCoins;
	public int boostsReqCoins;
	public int moreCoinsRequired;
	/// <summary>
	/// 1 means the boost is affordable and 2 means coins are short; clickOnBoosts sets it on every
	/// call. Any other value, including the initial 0, makes clickOnOkButton open the shop.
	/// </summary>
	public int okStatus;

	public void clickOnBoosts(GameObject boostItem)
	{
		boostedItem = boostItem;
		totalCoins = ItemsEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
		boostsReqCoins = boostItem.GetComponent<Boosts> ().priceOfBoost;
		priceText.text = "in " + boostItem.GetComponent<Boosts> ().priceOfBoost.ToString () + " coins";
		// An equal price counts as affordable. Example: a price of 120 with 80 coins takes the
		// else branch, moreCoinsRequired becomes 40 and the text reads Need 40.
		if (boostsReqCoins <= totalCoins) {
			okStatus = 1;
			priceText.gameObject.SetActive (true);
		} else {
			textForStatment.text = boostItem.GetComponent<Boosts> ().textForStatemt;
			moreCoinsRequired = boostsReqCoins - totalCoins;
			textOfInformation.text ="Need " + moreCoinsRequired.ToString () ;
			coinImageForShop.gameObject.SetActive (true);
			okStatus = 2;
		}
		dialogueInformationPart.SetActive (true);
		textForStatment.text = boostItem.GetComponent<Boosts> ().textForStatemt;
		bootsDialogue.transform.parent.gameObject.SetActive (true);
		bootsDialogue.SetActive (true);
		// Grows to 1.2 over 0.2 seconds, then shrinks back to 1 over another 0.2 seconds.
		bootsDialogue.transform.DOScale(new Vector3(1.2f,1.2f,1.2f),0.2f).OnComplete(()=>{
			bootsDialogue.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f);
		});
	}

	/// <summary>
	/// Closes the boost dialog.
	/// </summary>
	public void clickOnCrossButtn()
	{
		SoundManager._instance.buttonSound (1f);
		SoundManager._instance.popDownSound (1f);
		// The dialog and its extra widgets are deactivated only in the innermost callback, about
		// 0.4 seconds after the click, once the pop has finished.
		bootsDialogue.transform.DOScale (new Vector3 (1.2f, 1.2f, 1.2f), 0.2f).OnComplete (() => {
			bootsDialogue.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f).OnComplete (() => {
				bootsDialogue.SetActive (false);
				dialogueInformationPart.SetActive (false);
				coinImageForShop.gameObject.SetActive (false);
				priceText.gameObject.SetActive (false);
			});
		});
	}

	/// <summary>
	/// Shows what a locked boost needs before it unlocks.
	/// </summary>
	public void showInformation(string unlockReqString)
	{
		informationOfunlockItem.text = unlockReqString;
		dialogueInformation.transform.parent.gameObject.SetActive (true);
		dialogueInformation.SetActive (true);
		dialogueInformation.transform.DOScale(new Vector3(1.2f,1.2f,1.2f),0.2f).OnComplete(()=>{
			dialogueInformation.transform.DOScale(new Vector3(1f,1f,1f),0.2f);
		});
	}

	/// <summary>
	/// Buys the boost shown in the dialog, or opens the shop when the coins are short.
	/// </summary>
	public void clickOnOkButton()
	{
		// Closing first lets the dialog animate out whichever branch runs; the branch still reads
		// okStatus, which the close leaves untouched.
		clickOnCrossButtn ();
		if (okStatus == 1) {
			ItemsEconomy.instance.SUBTRACT_TOTAL_COINS_OF_GAME (boostsReqCoins);
			// The coin display is refreshed after the subtraction so that it shows the new saved
			// total.
			levelManager.showCoins ();
			boostedItem.GetComponent<Boosts> ().boostItem ();
		} else {
			shop.transform.parent.gameObject.SetActive (true);
			shop.SetActive (true);
			shop.transform.DOScale (new Vector3 (1.2f, 1.2f, 1.2f), 0.2f).OnComplete (() => {
				shop.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f);
			});
		}
	}
}
