namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition enum used to specify banner position on screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner is horizontally centered at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Banner is horizontally centered at the bottom of the screen.
        /// </summary>
        Bottom
    }
}
