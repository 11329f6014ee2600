/*
 * Picks one of three named sets of ad ids and store links and copies it into public static fields
 * that other scripts read. Awake writes the key NORSAZA to the UserPref entry in PlayerPrefs,
 * reads it straight back and passes it to SetAdIds and SetStoreLinks, which each switch on that
 * key. Each set has fields for both Android and iOS, but both switches read only the _Android
 * fields. The static fields have to be filled before AdsNetwork.Start reads them, and Awake's
 * place in Unity's call order provides that.
 */
using UnityEngine;

public class UserPreferences : MonoBehaviour 
{

	/// <summary>
	/// Per-set values are kept as instance fields. SYTARA, DORMENO and NORSAZA are the keys the
	/// switches below accept, and each field name ends in its key.
	/// </summary>
	string unityGameId_Android_SYTARA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_SYTARA = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_SYTARA = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_SYTARA = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_SYTARA = "YOUR_CHARTBOOST_APP_SIGNATURE";

	string unityGameId_iOS_SYTARA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_iOS_SYTARA = string.Empty;
	string admobInterstitialId_iOS_SYTARA = string.Empty;
	string chartboostAppId_iOS_SYTARA = string.Empty;
	string chartboostAppSignature_iOS_SYTARA = string.Empty;

	string moreAppsLink_Android_SYTARA = "https://play.google.com/store/apps/developer?id=Example+Studio+One";
	string rateUsLink_Android_SYTARA = "https://play.google.com/store/apps/details?id=com.example.one.coach.bus.driving.simulator3d";

	string moreAppsLink_iOS_SYTARA = string.Empty;
	string rateUsLink_iOS_SYTARA = string.Empty;



	string unityGameId_Android_DORMENO = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_DORMENO = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_DORMENO = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_DORMENO = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_DORMENO = "YOUR_CHARTBOOST_APP_SIGNATURE";


	string unityGameId_iOS_DORMENO = string.Empty;
	string admobBannerId_iOS_DORMENO = string.Empty;
	string admobInterstitialId_iOS_DORMENO = string.Empty;
	string chartboostAppId_iOS_DORMENO = string.Empty;
	string chartboostAppSignature_iOS_DORMENO = string.Empty;

	string moreAppsLink_Android_DORMENO = "https://play.google.com/store/apps/developer?id=Example+Studio+Two";
	string rateUsLink_Android_DORMENO = "https://play.google.com/store/apps/details?id=com.example.two.city.coach.bus.simulator";

	string moreAppsLink_iOS_DORMENO = string.Empty;
	string rateUsLink_iOS_DORMENO = string.Empty;



	string unityGameId_Android_NORSAZA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_NORSAZA = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_NORSAZA = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_NORSAZA = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_NORSAZA = "YOUR_CHARTBOOST_APP_SIGNATURE";


	string unityGameId_iOS_NORSAZA = string.Empty;
	string admobBannerId_iOS_NORSAZA = string.Empty;
	string admobInterstitialId_iOS_NORSAZA = string.Empty;
	string chartboostAppId_iOS_NORSAZA = string.Empty;
	string chartboostAppSignature_iOS_NORSAZA = string.Empty;

	string moreAppsLink_Android_NORSAZA = "https://play.google.com/store/apps/developer?id=Example+Studio+Three";
	string rateUsLink_Android_NORSAZA = "https://play.google.com/store/apps/details?id=com.example.three.bus.coach.simulator";

	string moreAppsLink_iOS_NORSAZA = string.Empty;
	string rateUsLink_iOS_NORSAZA = string.Empty;




	/// <summary>
	/// Other scripts, such as AdsNetwork, read these shared values. They keep their starting values
	/// if the key matches no case.
	/// </summary>
	public static string unityGameId = string.Empty;
	public static string admobBannerId = string.Empty;
	public static string admobInterstitialId = string.Empty;
	public static string chartboostAppId = string.Empty;
	public static string chartboostAppSignature = string.Empty;

	public static string moreAppsLink = string.Empty;
	public static string rateUsLink = string.Empty;




	void Awake()
	{
		// The key is written and then read back rather than passed directly, so the switches see
		// whatever PlayerPrefs returns. Changing this argument to another of the three keys swaps
		// every id and link at once.
		SetUserPreferences ("NORSAZA");
		SetAdIds (GetUserPreferences());
		SetStoreLinks (GetUserPreferences());
	}


	private void SetUserPreferences(string _user)
	{
		PlayerPrefs.SetString ("UserPref", _user);
	}

	private string GetUserPreferences()
	{
		// An absent entry yields the default, which matches no case in either switch, so the
		// static fields stay as they were.
		return PlayerPrefs.GetString ("UserPref", string.Empty);
	}








	private void SetAdIds(string _userPref)
	{
		// The match is exact and case-sensitive, so "norsaza" would set nothing. Each case assigns
		// all five ad fields, so no value from an earlier set survives a switch to another key.
		switch (_userPref) 
		{
		case "SYTARA":
			unityGameId = unityGameId_Android_SYTARA;
			admobBannerId = admobBannerId_Android_SYTARA;
			admobInterstitialId = admobInterstitialId_Android_SYTARA;
			chartboostAppId = chartboostAppId_Android_SYTARA;
			chartboostAppSignature = chartboostAppSignature_Android_SYTARA;
			break;

		case "DORMENO":
			unityGameId = unityGameId_Android_DORMENO;
			admobBannerId = admobBannerId_Android_DORMENO;
			admobInterstitialId = admobInterstitialId_Android_DORMENO;
			chartboostAppId = chartboostAppId_Android_DORMENO;
			chartboostAppSignature = chartboostAppSignature_Android_DORMENO;
			break;

		case "NORSAZA":
			unityGameId = unityGameId_Android_NORSAZA;
			admobBannerId = admobBannerId_Android_NORSAZA;
			admobInterstitialId = admobInterstitialId_Android_NORSAZA;
			chartboostAppId = chartboostAppId_Android_NORSAZA;
			chartboostAppSignature = chartboostAppSignature_Android_NORSAZA;
			break;
		}
	}






	private void SetStoreLinks(string _userPref)
	{
		// Uses the same keys as SetAdIds. A key added there needs a matching case here too, or the
		// links keep their previous values.
		switch (_userPref) 
		{
		case "SYTARA":
			moreAppsLink = moreAppsLink_Android_SYTARA;
			rateUsLink = rateUsLink_Android_SYTARA;
			break;

		case "DORMENO":
			moreAppsLink = moreAppsLink_Android_DORMENO;
			rateUsLink = rateUsLink_Android_DORMENO;
			break;

		case "NORSAZA":
			moreAppsLink = moreAppsLink_Android_NORSAZA;
			rateUsLink = rateUsLink_Android_NORSAZA;
			break;
		}
	}




}
