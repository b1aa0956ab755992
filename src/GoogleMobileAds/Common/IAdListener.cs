namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Events an ad client raises. FireAdClosing comes before the user is back in the app, and
    /// FireAdClosed after.
    /// </summary>
    internal interface IAdListener
    {
        // Called when an ad request has successfully loaded.
        void FireAdLoaded();

        // Called when an ad request failed to load.
        void FireAdFailedToLoad(string message);

        //  Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad leaves the application (e.g., to go to the browser).
        void FireAdLeftApplication();

        // Called when the user is about to return to the app after an ad has opened an overlay.
        void FireAdClosing();

        // Called when the user has returned to the app after an ad has opened an overlay.
        void FireAdClosed();
    }
}
