using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// A plate on the counter on which a dish is built: a bun, its meat, and for a patty burger a
/// vegetable. Tapped, the dish is offered to the customers; served, the plate comes back empty.
/// </summary>
public class Plate : OrderServingScript
{
    [Header("Manager")]
    public GameManager gameManager;

    [Header("GameObjects")]
    public GameObject bunOnPlate;
    public GameObject meatOnPlate;
    public GameObject vegitableOnPlate;

    [Header("Other Variables")]
    public bool isLocked;
    public int unlockedNumber;
    public int doubleTapCounter;
    public Vector3 placeOfPlate;

    void Start()
    {
        placeOfPlate = transform.position;
    }

    /// <summary>
    /// Plates 3 and 4 open by the flags that the plates upgrade writes.
    /// </summary>
    public void upgradeItem()
    {
        if (PlayerPrefs.GetInt(GameConstants.unlockPlates + unlockedNumber, 0) == 1)
        {
            isLocked = false;
        }
    }

    public bool getBun(GameObject bun)
    {
        if (isLocked || bunOnPlate != null)
        {
            return false;
        }
        bunOnPlate = bun;
        placeItem(bun);
        return true;
    }

    /// <summary>
    /// Patty goes only on a patty bun and a sausage only on a sausages bun.
    /// </summary>
    public bool getMeat(GameObject meat)
    {
        if (bunOnPlate == null || meatOnPlate != null
            || (meat.GetComponent<Patty>() != null) != (bunOnPlate.GetComponent<PattyBun>() != null))
        {
            return false;
        }
        meatOnPlate = meat;
        meat.GetComponent<Meat>().isClickable = false;
        meat.GetComponent<Image>().raycastTarget = false;
        placeItem(meat);
        if (meat.GetComponent<Patty>() != null && PlayerPrefs.GetInt(GameConstants.pattyVegiToturial, 0) == 0)
        {
            PlayerPrefs.SetInt(GameConstants.pattyVegiToturial, 1);
            gameManager.vegitableManager.PlayTutorialForVegitable(gameManager.tutorialStrings[6]);
        }
        return true;
    }

    public bool getVegitable(GameObject vegitable)
    {
        if (meatOnPlate == null || vegitableOnPlate != null || bunOnPlate.GetComponent<PattyBun>() == null)
        {
            return false;
        }
        vegitableOnPlate = vegitable;
        placeItem(vegitable);
        return true;
    }

    void placeItem(GameObject item)
    {
        item.transform.SetParent(transform);
        item.transform.DOMove(transform.position, 0.2f);
        doubleTapCounter = 0;
        updateProduct();
    }

    /// <summary>
    /// Patty bun and patty make A1, with a vegetable A2; sausages bun and sausage make B1. The price
    /// is the sum of what is on the plate.
    /// </summary>
    void updateProduct()
    {
        idOfProduct = "";
        priceOfServingItem = 0;
        if (bunOnPlate == null)
        {
            return;
        }
        PattyBun pattyBun = bunOnPlate.GetComponent<PattyBun>();
        if (pattyBun != null)
        {
            priceOfServingItem = pattyBun.priceOfItem;
            if (meatOnPlate != null)
            {
                idOfProduct = "A1";
                priceOfServingItem += ItemsEconomy.instance.PRICE_OF_PATTY;
            }
            if (vegitableOnPlate != null)
            {
                idOfProduct = "A2";
                priceOfServingItem += ItemsEconomy.instance.PRICE_OF_VEGITABLE;
            }
        }
        else
        {
            priceOfServingItem = bunOnPlate.GetComponent<SausagesBun>().priceOfItem;
            if (meatOnPlate != null)
            {
                idOfProduct = "B1";
                priceOfServingItem += ItemsEconomy.instance.PRICE_OF_SAUSAGES;
            }
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (isClickable && bunOnPlate != null)
        {
            gameManager.clickedOnItemForServing(gameObject);
        }
    }

    /// <summary>
    /// Counts a tap that no order wanted; the second one throws the food away.
    /// </summary>
    public void increaseDoubleTapCounter()
    {
        doubleTapCounter++;
        if (doubleTapCounter >= 2)
        {
            SoundManager._instance.itemThrowSound(1);
            emptyPlate();
        }
        else
        {
            SoundManager._instance.wrongPickSound(1);
        }
    }

    void emptyPlate()
    {
        Destroy(bunOnPlate);
        Destroy(meatOnPlate);
        Destroy(vegitableOnPlate);
        bunOnPlate = null;
        meatOnPlate = null;
        vegitableOnPlate = null;
        doubleTapCounter = 0;
        updateProduct();
    }

    /// <summary>
    /// The food goes with the customer and the plate returns to its place, free.
    /// </summary>
    public override void onServingAction()
    {
        emptyPlate();
        transform.DOScale(Vector3.one, 0.2f);
        transform.DOMove(placeOfPlate, 0.2f);
    }
}
