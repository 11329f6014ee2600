/*
 * Sets up three ad networks when the scene starts and offers static calls to show their ads. Start
 * reads the ids that UserPreferences puts in static fields, so it relies on Unity running every
 * Awake before any Start. The AdMob banner and interstitial live in static fields, and each
 * interstitial loads a replacement once it is closed. Plain ads try the chosen network first and
 * then fall back to the other two. Rewarded ads use only the chosen network and raise
 * IncentiveAdReward when a view counts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class AdsNetwork : MonoBehaviour {


	/// <summary>
	/// Created in Start, so the static Show, Hide and Destroy calls below can only work after Start
	/// has run.
	/// </summary>
	public static BannerView bannerView;
	public static InterstitialAd admobInterstitial;


	
	void Start ()
	{

		InitializeUnityAdvertisement ();
		LoadAdmobBanner ();
		LoadAdmobInterstitial ();

		CreateChartboostAppId ();
		CacheChartboostInterstitial ();
		CacheChartboostRewardedVideo ();

	}


	void InitializeUnityAdvertisement()
	{  
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize (UserPreferences.unityGameId);
		} 
	}




	void LoadAdmobBanner()
	{
		bannerView = new BannerView(UserPreferences.admobBannerId, AdSize.Banner, AdPosition.BottomRight);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	public static void ShowAdmobBanner()
	{
		bannerView.Show ();
	}

	public static void HideAdmobBanner()
	{
		bannerView.Hide ();
	}

	public static void DestroyAdmobBanner()
	{
		bannerView.Destroy ();
	}



	void LoadAdmobInterstitial()
	{
		admobInterstitial = new InterstitialAd(UserPreferences.admobInterstitialId);
		AdRequest request = new AdRequest.Builder().Build();
		admobInterstitial.LoadAd(request);

		// The handler is attached to each new InterstitialAd, so closing one loads the next, ready
		// for the following show.
		admobInterstitial.OnAdClosed +=new EventHandler<EventArgs> (HandleAdmobInterstitialOnAdClosed);
	}

	void HandleAdmobInterstitialOnAdClosed(object sender, EventArgs args)
	{
		LoadAdmobInterstitial();
	}



	void CreateChartboostAppId()
	{
		Chartboost.CreateWithAppId (UserPreferences.chartboostAppId, UserPreferences.chartboostAppSignature);
	}

	void CacheChartboostInterstitial()
	{
		Chartboost.cacheInterstitial (CBLocation.HomeScreen);
	}

	void CacheChartboostRewardedVideo()
	{
		Chartboost.cacheRewardedVideo (CBLocation.HomeScreen);
		// The event is static: a scene loaded again must not add a second handler.
		Chartboost.didCompleteRewardedVideo -= HandleChartboostReward;
		Chartboost.didCompleteRewardedVideo += HandleChartboostReward;
	}




	// SHOW AD WITHOUT REWARD //
	public static void ShowNonIncentiveAd(string priority)
	{
		// Skipped entirely when the RemoveAds pref is non-zero. The priority string picks the
		// first network, and a network that is not ready falls through to the next. For example,
		// with "unity", Unity not ready and AdMob loaded, the AdMob ad shows. An unknown priority,
		// or no ready network, shows nothing.
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0)
		{
			if (priority.Equals ("admob")) {
				if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				}


			} else if (priority.Equals ("unity")) {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				}
			

			} else if (priority.Equals ("chartboost")) {
				if (Chartboost.hasInterstitial (CBLocation.HomeScreen)) {
					Chartboost.showInterstitial (CBLocation.HomeScreen);
				} else if (admobInterstitial.IsLoaded ()) {
					admobInterstitial.Show ();
				} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
			
			}
		}
	}




	// SHOW AD WITH REWARD //
	public static event AdReward IncentiveAdReward;
	public delegate void AdReward ();

	public static void ShowIncentiveAd(string priority)
	{
		// Unlike plain ads, there is no RemoveAds check and no fallback. If the chosen network has
		// no video ready, or the priority is neither name, nothing plays and no reward fires.
		if (priority.Equals ("unity")) {
			if (Advertisement.IsReady ("rewardedVideo")) {
				var options = new ShowOptions {resultCallback = HandleUnityAdvertisementReward};
				Advertisement.Show ("rewardedVideo", options);		
			}
		} else if (priority.Equals ("chartboost")) {
			if (Chartboost.hasRewardedVideo (CBLocation.HomeScreen)) {
				Chartboost.showRewardedVideo (CBLocation.HomeScreen);
			}
		}
	}

	private static void HandleUnityAdvertisementReward(ShowResult showResult)
	{

		// Only a fully watched video gives a reward; skipped or failed results are dropped. The
		// null check covers the case where nothing has subscribed.
		if (showResult == ShowResult.Finished) {
			if (IncentiveAdReward != null) {
				IncentiveAdReward ();
			}
		}
	}

	private static void HandleChartboostReward(CBLocation location, int reward)
	{
		// Gives a reward for every completed Chartboost video; the location and reward amount it
		// reports are not used.
		if (IncentiveAdReward != null) {
			IncentiveAdReward ();
		}
	}


		
}
