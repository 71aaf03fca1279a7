/*
 * Spawns a copy of a tapped, clickable bun and turns it into a sausage or patty order item, with a
 * price from ItemsEconomy and a short code. The copy is then handed to BunManager. If the
 * PlayerPrefs tutorial flag for that bun type is 1, the tutorial is closed first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Bun : TappingItems {


    [Header("Managers")]
    public BunManager bunManager;



    [Header("GameObjects")]
    public GameObject bunObjects;
    public GameObject parent;



    [Header("UI Stuff")]
    public Sprite bunImages;
    public Sprite[] upgradedBunImage;



    [Header("other Variables")]
    public int unlockedNumber;


	// Use this for initialization
	void Start () {
		
	}

    public virtual void upgradeItem()
    {

    }

    public override void OnPointerClick(PointerEventData eventData)
    {
            if (isClickable)
            {
                // The clone is made from this same GameObject, so it carries the same Bun subclass
                // component that the branch below reads.
                bunObjects = Instantiate(gameObject, transform.position, Quaternion.identity);
                bunObjects.GetComponent<Image>().sprite = bunImages;
                bunObjects.transform.SetParent(parent.transform);
                bunObjects.transform.localScale = Vector3.one;
                bunObjects.GetComponent<Image>().SetNativeSize();
                // With raycastTarget off, the clone does not take taps meant for the bun
                // underneath it.
                bunObjects.GetComponent<Image>().raycastTarget = false;

                // Any bun without a SausagesBun component is treated as a patty bun, and the else
                // branch expects a PattyBun component on the clone.
                if (transform.GetComponent<SausagesBun>() != null)
                {

                    if (PlayerPrefs.GetInt(GameConstants.sausagesBunToturial, 0) == 1)
                    {
                        Tutorial.instance.offTutorial();
                    }

                    bunObjects.GetComponent<SausagesBun>().priceOfItem = ItemsEconomy.instance.PRICE_OF_HOT_DOG;
                    bunObjects.GetComponent<SausagesBun>().nameOfItem = "V-P";

                }

                else
                {
                    if (PlayerPrefs.GetInt(GameConstants.pattyBunToturial, 0) == 1)
                    {
                        Tutorial.instance.offTutorial();
                    }

                    bunObjects.GetComponent<PattyBun>().priceOfItem = ItemsEconomy.instance.PRICE_OF_PATTY_BUN;
                    bunObjects.GetComponent<PattyBun>().nameOfItem = "V-T";

                }
                // The clone goes to BunManager only after its sprite, parent, scale, price and
                // name are all set.
                bunManager.clickOnBun(bunObjects);
            }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
