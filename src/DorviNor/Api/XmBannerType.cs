namespace DorviNor.Api
{
    /// <summary>
    /// Image size for banners.
    /// </summary>
    public enum XmBannerType
    {
        /// <summary>
        /// Banner size: 320x50 density-independent pixels, for phones and tablets.
        /// </summary>
        BANNER,

        /// <summary>
        /// Banner size: 320x100 density-independent pixels, for phones and tablets.
        /// </summary>
        LARGE_BANNER,

        /// <summary>
        /// Banner size: 300x250 density-independent pixels, for phones and tablets.
        /// </summary>
        MEDIUM_RECTANGLE,

        /// <summary>
        /// Banner size: 468x60 density-independent pixels, for tablets.
        /// </summary>
        FULL_BANNER,

        /// <summary>
        /// Banner size: 728x90 density-independent pixels, for tablets.
        /// </summary>
        LEADER_BOARD
    }
}
