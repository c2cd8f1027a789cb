namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies positions on the screen that a banner can be placed at.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Represents the position at the top of the screen.
        /// </summary>
        Top,
        /// <summary>
        /// Represents the position at the bottom of the screen.
        /// </summary>
        Bottom,
        /// <summary>
        /// Represents the position at the top left of the screen.
        /// </summary>
        TopLeft,
        /// <summary>
        /// Represents the position at the top right of the screen.
        /// </summary>
        TopRight,
        /// <summary>
        /// Represents the position at the bottom left of the screen.
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Represents the position at the bottom right of the screen.
        /// </summary>
        BottomRight,
    }
}
