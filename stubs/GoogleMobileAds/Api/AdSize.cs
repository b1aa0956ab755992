// A stand-in for the Google Mobile Ads plugin's AdSize: the ad service is not here, and the
// plugin's scripts only name the type.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
