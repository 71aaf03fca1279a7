/*
 * Interstitial ad callback signatures: public ones take nothing or an error text, and internal
 * ones add an integer id.
 */
namespace AudienceNetwork
{
	public delegate void FBInterstitialAdBridgeCallback();

	public delegate void FBInterstitialAdBridgeErrorCallback(string error);

	internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
