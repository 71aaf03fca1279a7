/*
 * Native ad callback signatures: public ones take nothing or an error text, and internal ones add
 * an integer id.
 */
namespace AudienceNetwork
{
	public delegate void FBNativeAdBridgeCallback();

	public delegate void FBNativeAdBridgeErrorCallback(string error);

	internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
}
