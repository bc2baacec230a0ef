namespace DorviNor.Api
{
    /// <summary>
    /// Banner ad positions supported by Ads. The position determines where the
    /// ad will be rendered on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Corner and center positions sit alongside the top and bottom edges.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }
}
