// Stand-in for the mobile ad library (GoogleMobileAds.Api): there is no ad network here. A load is
// answered at once, and every load, show and hide is written to Ad.log, so that a run can read
// what was asked and shown. An interstitial or rewarded ad is used up by showing it.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public readonly bool nonPersonalized;

        public AdRequest(bool nonPersonalized) => this.nonPersonalized = nonPersonalized;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }

    public abstract class Ad
    {
        /// <summary>In order, for example "BannerView load non-personalised" or "InterstitialAd show".</summary>
        public static readonly List<string> log = new List<string>();

        protected AdRequest loaded;

        public bool IsLoaded() => loaded != null;

        public void LoadAd(AdRequest request)
        {
            loaded = request;
            Record(request.nonPersonalized ? "load non-personalised" : "load personalised");
        }

        public virtual void Show()
        {
            if (IsLoaded())
                Record("show");
        }

        protected void Record(string what) => log.Add(GetType().Name + " " + what);
    }

    public class BannerView : Ad
    {
        public void Hide()
        {
            if (IsLoaded())
                Record("hide");
        }
    }

    public class InterstitialAd : Ad
    {
        public override void Show()
        {
            base.Show();
            loaded = null;
        }
    }

    public class RewardedAd : InterstitialAd { }
}
