/*
 * Internal ad settings contract that registers a test device id and sets a URL prefix.
 */
namespace AudienceNetwork
{
	internal interface IAdSettingsBridge
	{
		void addTestDevice(string deviceID);

		void setUrlPrefix(string urlPrefix);
	}
}
