// Stand-in for the Google Mobile Ads (AdMob) plug-in, which can't be had here: no network. An ad loads
// when its ad unit id is non-empty, and what a player would see is one Debug.Log line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public enum AdPosition { BottomRight }

	public class BannerView {
		readonly string adUnitId;
		bool loaded;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request) { loaded = !string.IsNullOrEmpty (adUnitId); }

		public void Show () { if (loaded) Debug.Log ("AdMob: banner shown"); }

		public void Hide () { if (loaded) Debug.Log ("AdMob: banner hidden"); }

		// A destroyed banner shows nothing again.
		public void Destroy () {
			if (loaded) Debug.Log ("AdMob: banner destroyed");
			loaded = false;
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request) { loaded = !string.IsNullOrEmpty (adUnitId); }

		public bool IsLoaded () => loaded;

		// Shows the loaded ad once; the user closes it.
		public void Show () {
			if (!loaded)
				return;
			loaded = false;
			Debug.Log ("AdMob: interstitial");
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}
