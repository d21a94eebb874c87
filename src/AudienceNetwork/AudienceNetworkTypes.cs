/*
 * Ad sizes, callback delegates and a settings bridge for banner, interstitial and native ads. Each
 * ad kind has a public pair of callbacks, one plain and one with an error string. It also has an
 * internal pair that takes an extra int uniqueId ahead of the same arguments.
 */
namespace AudienceNetwork
{
    /// <summary>
    /// The number in each name is a height: 50, 90 or 250.
    /// </summary>
    public enum AdSize
    {
        BANNER_HEIGHT_50,
        BANNER_HEIGHT_90,
        RECTANGLE_HEIGHT_250
    }

    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    public delegate void FBInterstitialAdBridgeCallback();
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    /// <summary>
    /// Reports a single success flag instead of an error string.
    /// </summary>
    public delegate void FBNativeAdHandlerValidationCallback(bool success);

    /// <summary>
    /// Internal bridge for ad settings: registering a test device id and setting a URL prefix.
    /// </summary>
    internal interface IAdSettingsBridge
    {
        void addTestDevice(string deviceID);

        void setUrlPrefix(string urlPrefix);
    }
}
