/*
 * Ad view callback signatures: public ones take nothing or an error text, and internal ones add an
 * integer id.
 */
namespace AudienceNetwork
{
	public delegate void FBAdViewBridgeCallback();

	public delegate void FBAdViewBridgeErrorCallback(string error);

	internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

	internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
}
