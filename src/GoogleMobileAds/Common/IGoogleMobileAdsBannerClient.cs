/*
 * Declares the banner operations a platform client provides: create a view at a size and position,
 * load a request, show, hide and destroy.
 */
namespace GoogleMobileAds.Common
{
    using Api;

    // Defines Google mobile ads Banner client interface.
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
