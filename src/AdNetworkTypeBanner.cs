/// <summary>
/// Banner ad network codes; its one member, ADMOBBANNER, has the value 28.
/// </summary>
public enum AdNetworkTypeBanner
{
	ADMOBBANNER = 28
}
