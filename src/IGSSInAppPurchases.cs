/// <summary>
/// Receives the outcome of a purchase, either success or failure, identified by its SKU string.
/// </summary>
public interface IGSSInAppPurchases {
    void PurchaseSuccessful (string sku);
    void PurchaseFailed (string sku);
}
