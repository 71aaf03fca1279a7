using UnityEngine;

/// <summary>
/// A dish a customer can take: idOfProduct is matched against the orders, and the price is what
/// the customer pays for it.
/// </summary>
public class OrderServingScript : TappingItems
{
    [Header("Serving")]
    public string idOfProduct;
    public int priceOfServingItem;

    public int PRICE_OF_SERVING_ITEM
    {
        get
        {
            return priceOfServingItem;
        }
        set
        {
            priceOfServingItem = value;
        }
    }

    /// <summary>
    /// A served dish is gone.
    /// </summary>
    public virtual void onServingAction()
    {
        Destroy(gameObject);
    }
}
