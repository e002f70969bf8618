namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position where a banner ad should be placed on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Display a banner at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Display a banner at the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Display a banner at the top left position of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Display a banner at the the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Display a banner at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Display a banner at the bottom right of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Display a banner at the center of the screen.
        /// </summary>
        Center = 6
    };
}
