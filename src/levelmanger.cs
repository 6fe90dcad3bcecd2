/*
 * Sets up a level screen: it shows a banner ad after 0.2 s, picks the background sprite from the
 * "rno" preference, and returns to scene 0 on Escape or through backhome after a tap sound.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class levelmanger : MonoBehaviour {
	public Sprite[] mainbg;
	public Image bg;

	IEnumerator ishowbanner(){
		yield return new WaitForSeconds (0.2f);
		AdsCotroller.ShowAdsbanner ();
	}

	void Start () {
		StartCoroutine (ishowbanner ());
		// Only values 0 through 5 change the sprite, and other values keep the default; for
		// example, rno 3 needs mainbg to hold at least 4 entries.
		if (PlayerPrefs.GetInt ("rno") == 0) {
			bg.GetComponent<Image> ().sprite = mainbg [0];
		} else if (PlayerPrefs.GetInt ("rno") == 1) {
			bg.GetComponent<Image> ().sprite = mainbg [1];
		} else if (PlayerPrefs.GetInt ("rno") == 2) {
			bg.GetComponent<Image> ().sprite = mainbg [2];
		} else if (PlayerPrefs.GetInt ("rno") == 3) {
			bg.GetComponent<Image> ().sprite = mainbg [3];
		} else if (PlayerPrefs.GetInt ("rno") == 4) {
			bg.GetComponent<Image> ().sprite = mainbg [4];
		} else if (PlayerPrefs.GetInt ("rno") == 5) {
			bg.GetComponent<Image> ().sprite = mainbg [5];
		}
	}
		void Update () {
		//back button use android or windows
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (0);

		}
	}

	IEnumerator ishome(){
		FindObjectOfType<SoundManager> ().tapbtn ();
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (0);
	}

	public void backhome(){
		StartCoroutine (ishome ());
	
	}

}
