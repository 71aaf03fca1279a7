namespace AudienceNetwork
{
    /// <summary>
    /// Ad size, all sizes are in DIP.
    /// </summary>
    public enum AdSize
    {
        /// <summary>
        /// 50 DIP tall full width banner.
        /// </summary>
        BANNER_HEIGHT_50,

        /// <summary>
        /// 90 DIP tall full width banner.
        /// </summary>
        BANNER_HEIGHT_90,

        /// <summary>
        /// MREC banner.
        /// </summary>
        RECTANGLE_HEIGHT_250
    }
}
