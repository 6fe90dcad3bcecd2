/*
 * Plays the skin-unlock sound as soon as this object wakes.
 */
using UnityEngine;

public class onUnlock : MonoBehaviour {
	void Awake(){
		FindObjectOfType<SoundManager> ().onSkinUnlock ();
	}

}
