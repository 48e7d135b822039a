// Stand-ins for the ad SDK's types that the interfaces in src/GoogleMobileAds/Common name.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
