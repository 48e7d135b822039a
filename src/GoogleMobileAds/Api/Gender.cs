namespace GoogleMobileAds.Api
{
    /**
     * The user's gender.
     */
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
