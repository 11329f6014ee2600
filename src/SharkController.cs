/*
 * Each frame, plays the swim or die animation when its static flag or PlayerManager.crashed is
 * set, then clears that flag so each request starts the clip once.
 */
using UnityEngine;

public class SharkController : MonoBehaviour {
    public static bool toggleControllerFlag;
    private int randNum;
	public static bool attackflag = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

            if (toggleControllerFlag)
            {
                GetComponent<Animation>().Play("swim");
                toggleControllerFlag = false;
            }

            if (PlayerManager.crashed)
            {
                GetComponent<Animation>().Play("die");
                PlayerManager.crashed = false;
            }
	}
}
