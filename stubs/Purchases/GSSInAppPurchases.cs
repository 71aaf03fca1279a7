// Billing stand-in for the in-app purchase wrapper (GSSInAppPurchases): there is no store here, so
// every purchase is answered unpaid.
using UnityEngine;

public static class GSSInAppPurchases
{
	public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
	{
		Debug.Log("[purchases] no store: " + sku + " is not paid");
		listener.PurchaseFailed(sku);
	}
}
