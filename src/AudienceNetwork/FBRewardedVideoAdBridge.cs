/*
 * Rewarded video callback signatures: public ones take nothing or an error text, and internal ones
 * add an integer id.
 */
namespace AudienceNetwork
{
	public delegate void FBRewardedVideoAdBridgeCallback();

	public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

	internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

	internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
}
