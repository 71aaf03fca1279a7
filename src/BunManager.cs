/*
 * Forwards a tapped bun to GameManager.clickOnBun and, on upgradeBuns, calls upgradeItem on every
 * entry of buns in array order.
 */
using UnityEngine;

public class BunManager : MonoBehaviour
{
	[Header("Manager")]
	public GameManager gameManager;

	[Header("Scripts")]
	public Bun[] buns;

	void Start ()
	{

	}

	public void upgradeBuns()
	{
		for (int i = 0; i < buns.Length; i++)
		{
			buns[i].upgradeItem ();
		}
	}

	public void clickOnBun(GameObject bun)
	{
		gameManager.clickOnBun (bun);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
