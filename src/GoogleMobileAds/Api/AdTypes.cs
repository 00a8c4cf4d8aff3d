/*
 * Defines fixed-value enums for ad position, gender and native ad type, plus the interfaces a
 * platform client implements to load ads, read custom native template assets and apply app-wide ad
 * settings.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Every member has an explicit value, so reordering members does not change the integers
    /// stored or passed for them.
    /// </summary>
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Center = 6,
    }
}

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
    }
}

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so the outcome of a load reaches callers only through these two
    /// events.
    /// </summary>
    public interface IAdLoaderClient
    {
        event System.EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        /// <summary>
        /// Assets are looked up by key; the names GetAvailableAssetNames returns are the keys to
        /// pass here and to GetText.
        /// </summary>
        byte[] GetImageByteArray(string key);
        System.Collections.Generic.List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
