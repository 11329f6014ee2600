// Stand-in for the Chartboost SDK, which can't be had here: no network. An ad is cached only after
// CreateWithAppId got a non-empty app id, stays cached once shown, and a shown ad is one Debug.Log line.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation HomeScreen = new CBLocation ();
	}

	public class Chartboost {
		static bool created;
		static readonly HashSet<(string, CBLocation)> cached = new HashSet<(string, CBLocation)> ();

		public static void CreateWithAppId (string appId, string appSignature) {
			created = !string.IsNullOrEmpty (appId);
			cached.Clear ();
		}

		public static void cacheInterstitial (CBLocation location) { Cache ("interstitial", location); }

		public static bool hasInterstitial (CBLocation location) => cached.Contains (("interstitial", location));

		public static void showInterstitial (CBLocation location) { Show ("interstitial", location); }

		// Raised with the reward as a shown rewarded video completes.
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheRewardedVideo (CBLocation location) { Cache ("rewarded video", location); }

		public static bool hasRewardedVideo (CBLocation location) => cached.Contains (("rewarded video", location));

		public static void showRewardedVideo (CBLocation location) {
			if (Show ("rewarded video", location))
				didCompleteRewardedVideo?.Invoke (location, 1);
		}

		static void Cache (string ad, CBLocation location) { if (created) cached.Add ((ad, location)); }

		static bool Show (string ad, CBLocation location) {
			if (!cached.Contains ((ad, location)))
				return false;
			Debug.Log ("Chartboost: " + ad);
			return true;
		}
	}
}
