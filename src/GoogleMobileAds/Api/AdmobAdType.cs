/// <summary>
/// Admob banner size.
/// </summary>
public enum AdmobBannerSize
{
    /// <summary>
    /// Starts at 1, so later sizes count up from there.
    /// </summary>
    Banner = 1,
    MediumRectangle,
    IABBanner,
    Leaderboard,
    SmartBanner
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Values are fixed at 0 to 2.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }

    /// <summary>
    /// Native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only native ad type here.
        /// </summary>
        CustomTemplate = 0
    }
}
