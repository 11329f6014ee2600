using UnityEngine;

public class TurtleAnimation : MonoBehaviour {
	// Use this for initialization
	void Start () {

        // Runs once at startup and requires an Animation component on this object.
        Debug.Log("animation pls: " + this.GetComponent<Animation>().GetClipCount());
	
	}
	
	// Update is called once per frame
	void Update () { 
	}
}
