using UnityEngine;

public class ShurkinFishChanger : MonoBehaviour {
    public Texture[] fishes;

	// Use this for initialization
	void Start () {
        InvokeRepeating("changeFish",1,8);	
	}
	
    void changeFish()
    {

        // The integer Range excludes 54, so fishes must hold at least 54 textures.
        int number = Random.Range(0, 54);
        if (gameObject)
        {
            gameObject.GetComponent<Renderer>().material.mainTexture = fishes[number];
         }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
