// Stand-in for the ad services: Unity Ads (UnityEngine.Advertisements), Google Mobile Ads
// (GoogleMobileAds.Api.MobileAds) and the EasyGoogleMobileAds interstitial manager. No ad is shown:
// Unity Ads initialises, is ready, and a rewarded video reports Finished; the rest is recorded.
using System;
using System.Collections.Generic;
using EasyGoogleMobileAds.Api;

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Records ads instead of showing them: Show always reports Finished, where Unity Ads would
    /// report the real outcome, and isSupported is always true. Initialize and IsReady ignore their
    /// arguments. Interstitials are only counted, the test and child-directed settings do nothing,
    /// and no Interstitial event ever fires.
    /// </summary>
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static readonly List<string> mostrados = new List<string>();

        public static bool isSupported
        {
            get { return true; }
        }

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            Initialize(gameId, false);
        }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            mostrados.Add(placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static string iniciadoCon;

        public static void Initialize(string appId)
        {
            iniciadoCon = appId;
        }
    }
}

namespace EasyGoogleMobileAds.Api
{
    public class Interstitial
    {
        public Action OnAdLoaded;
        public Action OnAdOpened;
        public Action OnAdLeftApplication;
        public Action OnAdClosed;
        public Action<string> OnAdFailedToLoad;
    }

    public class InterstitialManager
    {
        public readonly List<string> preparados = new List<string>();
        public int mostrados;
        readonly Interstitial intersticial = new Interstitial();

        public void SetTestDevices(bool test, string[] testDeviceIds) { }
        public void TagForChildDirectedTreatment(bool tag) { }
        public void PrepareInterstitial(string adUnitId) { preparados.Add(adUnitId); }
        public Interstitial GetInterstitial() { return intersticial; }
        public void ShowInterstitial() { mostrados++; }
    }
}

namespace UnityEngine
{
    public partial class MonoBehaviour
    {
        /// <summary>
        /// The scripts call EasyGoogleMobileAds.GetInterstitialManager() from MonoBehaviours while
        /// EasyGoogleMobileAds.Api is a namespace; a type nested here is found first.
        /// </summary>
        public static class EasyGoogleMobileAds
        {
            public static readonly InterstitialManager manager = new InterstitialManager();

            public static InterstitialManager GetInterstitialManager()
            {
                return manager;
            }
        }
    }
}
