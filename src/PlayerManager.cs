using UnityEngine;

public class PlayerManager : MonoBehaviour {
	// Set when the player crashes; SharkController plays "die" and clears it.
	public static bool crashed;
}
