namespace GoogleMobileAds.Api
{
    /**
     * Represents the possible positions for an ad banner on the screen.
     */
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
