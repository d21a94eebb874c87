// Stand-in for the ad services (Unity Ads and AppLovin). It has no ad ready: nothing is ever loaded,
// and only a test's own call (setting adReady / incentInterstitialReady) makes one ready.
namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished,
	}

	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		// Set only by a test, to make one ad ready; showing it uses it up.
		public static bool adReady;
		// The game id the last Initialize was given.
		public static string gameId;

		public static void Initialize (string gameId) {
			Advertisement.gameId = gameId;
		}

		public static bool IsReady () {
			return adReady;
		}

		// Shows the ready ad, which plays to its end; does nothing when none is ready.
		public static void Show (ShowOptions options) {
			if (!adReady) {
				return;
			}
			adReady = false;
			if (options != null && options.resultCallback != null) {
				options.resultCallback(ShowResult.Finished);
			}
		}
	}
}

// AppLovin: no rewarded interstitial ever arrives.
public static class AppLovin {
	// Set only by a test.
	public static bool incentInterstitialReady;

	public static bool IsIncentInterstitialReady () {
		return incentInterstitialReady;
	}

	public static void LoadRewardedInterstitial () {
	}
}
