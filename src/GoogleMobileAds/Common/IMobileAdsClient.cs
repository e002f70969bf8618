namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Mobile Ads client interface.
    public interface IMobileAdsClient
    {
        // Sets up the Mobile Ads SDK.
        void Initialize(string appId);

        /// <summary>
        /// Volume and muting are set through separate calls.
        /// </summary>
        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
