/// <summary>
/// The value 27 is fixed; keep it unchanged.
/// </summary>
public enum NativeAds
{
	ADMOBNATIVEAD = 27
}
