/*
 * Plays sounds from an integer request code stored in PlayerPrefs under soundvalue, which is
 * polled every frame. Codes 1 to 7 put a clip on a source, play it and reset the code to 0 so it
 * plays only once. Codes 8 to 11 mute or unmute a source.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour {
	
	/// <summary>
	/// Effects source, used by codes 1 and 4 to 7, and muted or unmuted by 8 and 9.
	/// </summary>
	public AudioSource audioSource;
	/// <summary>
	/// Background source, used by codes 2 and 3, and muted or unmuted by 10 and 11.
	/// </summary>
	public AudioSource audioSource1;
	public AudioClip button;
	public AudioClip background1;
	public AudioClip background2;
	public AudioClip bite;
	public AudioClip wow;
	public AudioClip thunder;
	public AudioClip levelfailed;
	
	
	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		// An unset key reads as 0, which matches no case, so nothing plays until a code is
		// written.
		switch( PlayerPrefs.GetInt("soundvalue")){
			case 1: // button sound
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource.GetComponent<AudioSource>().clip = button;
				audioSource.GetComponent<AudioSource>().Play();
				break;
			case 2: // background
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource1.GetComponent<AudioSource>().clip = background1;
				audioSource1.GetComponent<AudioSource>().Play();
				break;
			case 3: // background
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource1.GetComponent<AudioSource>().clip = background2;
				audioSource1.GetComponent<AudioSource>().Play();
				break;
			case 4: // bite Rope
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource.GetComponent<AudioSource>().clip = bite;
				audioSource.GetComponent<AudioSource>().Play();
				break;
			case 5: // wow
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource.GetComponent<AudioSource>().clip = wow;
				audioSource.GetComponent<AudioSource>().Play();
				break;
			case 6: // thunder
				PlayerPrefs.SetInt("soundvalue" ,0);
				audioSource.GetComponent<AudioSource>().clip = thunder;
				audioSource.GetComponent<AudioSource>().Play();
				break;
			case 7: // level failed
				audioSource.GetComponent<AudioSource>().clip = levelfailed;
				audioSource.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt("soundvalue" ,0);
				break;
			// Codes 8 to 11 are not reset, so the same mute setting is applied again every frame
			// until another code replaces it.
			case 8: // effects sound off
				audioSource.GetComponent<AudioSource>().mute = true;
				break;
			case 9: // effects sound on
				audioSource.GetComponent<AudioSource>().mute = false;
				break;
			case 10: // background sound off
				audioSource1.GetComponent<AudioSource>().mute = true;
				break;
			case 11: // background sound on
				audioSource1.GetComponent<AudioSource>().mute = false;
				break;
		}
	}
}
