// Stand-in for the Chartboost SDK, which can't be had here: no network. An ad is cached only after
// CreateWithAppId got a non-empty app id, stays cached once shown, and a shown ad is one Debug.Log line.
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

		public static void cacheInterstitial (CBLocation location) { if (created) cached.Add (("interstitial", location)); }

		public static bool hasInterstitial (CBLocation location) => cached.Contains (("interstitial", location));

		public static void showInterstitial (CBLocation location) { if (hasInterstitial (location)) Debug.Log ("Chartboost: interstitial"); }
	}
}
