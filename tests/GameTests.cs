/*
 * Each test gets a fresh scene from the constructor, sends typed commands through Program.Run, and
 * checks the console lines that the game printed. The constructor clears the engine and
 * PlayerPrefs before Build, so every test starts from a new Awake pass. Run hands back every line
 * printed so far in the test, so a later call also sees the lines from earlier calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine, PlayerPrefs and AdsNetwork hold static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Tests here build the scene themselves and redirect Console, so each one needs a new instance of
/// this class.
/// </summary>
public class GameTests {
	readonly StringWriter log = new StringWriter ();
	int rewards;

	public GameTests () {
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		// Output is redirected before Build, so lines printed by Awake are captured too.
		Console.SetOut (log);
		Program.Build ();
	}

	/// <summary>
	/// Each call runs the scene's first-frame step again before its commands. It returns the whole
	/// log, not just this call's lines.
	/// </summary>
	string[] Run (params string[] commands) {
		Program.Run (new StringReader (string.Join ("\n", commands)));
		return log.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}

	static bool IsAd (string line) => line.StartsWith ("AdMob") || line.StartsWith ("Unity Ads") || line.StartsWith ("Chartboost");

	void Reward () { rewards++; }

	[Fact]
	public void UserPreferencesAwakeSetsNorsazaIdsAndLinks () {
		// These static fields keep their values from earlier tests, so they are blanked first to
		// show that Awake sets them again.
		UserPreferences.admobInterstitialId = UserPreferences.rateUsLink = string.Empty;
		new GameObject ("Ads").AddComponent<UserPreferences> ();
		Assert.Equal ("NORSAZA", PlayerPrefs.GetString ("UserPref", string.Empty));
		Assert.Equal ("YOUR_ADMOB_INTERSTITIAL_ID", UserPreferences.admobInterstitialId);
		Assert.EndsWith ("com.example.three.bus.coach.simulator", UserPreferences.rateUsLink);
	}

	[Theory]
	[InlineData ("admob", "AdMob: interstitial")]
	[InlineData ("unity", "Unity Ads: video")]
	[InlineData ("chartboost", "Chartboost: interstitial")]
	public void NonIncentiveAdShowsItsOwnNetworkFirstAgainAndAgain (string priority, string shown) {
		// The same network shows both times, so showing an ad once does not use it up.
		Assert.Equal (new[] { shown, shown }, Run ("ad " + priority, "ad " + priority).Where (IsAd));
	}

	[Fact]
	public void NonIncentiveAdFallsBackWhenTheFirstNetworkHasNoId () {
		// This is set after Build has run Awake, so it only affects the ad requests that come
		// afterwards.
		UserPreferences.admobInterstitialId = string.Empty;
		Assert.Equal (new[] { "Unity Ads: video" }, Run ("ad admob").Where (IsAd));
	}

	[Fact]
	public void RemoveAdsShowsNoAd () {
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Assert.DoesNotContain (Run ("ad admob", "ad unity", "ad chartboost"), IsAd);
	}

	[Theory]
	[InlineData ("unity", "Unity Ads: rewardedVideo")]
	[InlineData ("chartboost", "Chartboost: rewarded video")]
	public void IncentiveAdRaisesOneReward (string priority, string shown) {
		// The event is static, so the handler is removed in finally. Otherwise it would go on
		// counting in later tests.
		AdsNetwork.IncentiveAdReward += Reward;
		try {
			Assert.Contains (shown, Run ("reward " + priority));
			Assert.Equal (1, rewards);
		} finally {
			AdsNetwork.IncentiveAdReward -= Reward;
		}
	}

	[Fact]
	public void BannerHidesShowsAndStaysDestroyed () {
		// Hide still logs before any show. After destroy, the later show and hide print nothing,
		// which leaves three lines.
		string[] lines = Run ("banner hide", "banner show", "banner destroy", "banner show", "banner hide");
		Assert.Equal (new[] { "AdMob: banner hidden", "AdMob: banner shown", "AdMob: banner destroyed" }, lines.Where (l => l.Contains ("banner")));
	}

	[Fact]
	public void SharkSwimsAndDiesOncePerRequest () {
		// With wait 1, the shark gets 50 more frames to react. The single matches show that each
		// request played once.
		string[] lines = Run ("swim", "crash", "wait 1");
		Assert.Single (lines, "Shark: animation swim");
		Assert.Single (lines, "Shark: animation die");
		Assert.False (SharkController.toggleControllerFlag || PlayerManager.crashed);
	}

	[Fact]
	public void FishGetsOneOfItsTexturesAfterOneSecond () {
		// A second fish is made here so the test holds its renderer and its textures.
		GameObject fish = new GameObject ("Fish");
		Renderer renderer = fish.AddComponent<Renderer> ();
		Texture[] fishes = Enumerable.Range (0, 54).Select (i => new Texture ()).ToArray ();
		fish.AddComponent<ShurkinFishChanger> ().fishes = fishes;
		// With no commands, only the first frame runs.
		Run ();
		Assert.Null (renderer.material.mainTexture);
		Run ("wait 1");
		Assert.Contains (renderer.material.mainTexture, fishes);
	}

	[Fact]
	public void SoundCodesPlayOnceAndMuteCodesStay () {
		// Only sound 1 plays anything. Sound 0 is stored but plays nothing.
		Assert.Equal (new[] { "Sounds: plays button" }, Run ("sound 1", "sound 0").Where (l => l.Contains ("plays")));
		Assert.Equal (0, PlayerPrefs.GetInt ("soundvalue"));
		// After sound 8, the bite clip from sound 4 logs as muted.
		Run ("sound 8", "wait 1");
		Assert.Equal (8, PlayerPrefs.GetInt ("soundvalue"));
		Assert.Contains ("Sounds: plays bite (muted)", Run ("sound 4"));
		string[] lines = Run ("sound 9", "sound 2", "sound 10", "wait 1", "sound 5");
		Assert.Contains ("Music: plays background1", lines);
		// Setting mute to a value it already has logs nothing, so a single line shows the music
		// was muted only once.
		Assert.Single (lines, "Music: muted");
		Assert.Contains ("Sounds: plays wow", lines);
	}

	[Fact]
	public void EffectCodesPlayTheSourceTheirClipIsSetOn () {
		// Reset drops the scene that Build made, so only this manager and its Effects source run.
		Engine.Reset ();
		SoundsManager manager = new GameObject ("Sounds").AddComponent<SoundsManager> ();
		manager.audioSource = new GameObject ("Effects").AddComponent<AudioSource> ();
		manager.thunder = new AudioClip { name = "thunder" };
		Assert.Contains ("Effects: plays thunder", Run ("sound 6"));
	}

	[Fact]
	public void TurtleLogsItsClipCount () {
		// Build gives the turtle two clips, walk and hide, so the count logged is 2.
		Assert.Contains ("animation pls: 2", Run ());
	}
}
