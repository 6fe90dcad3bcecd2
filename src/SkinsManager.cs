/*
 * Runs the skins screen: it shows the shared count out of 20 each frame, returns to scene 0 after
 * a tap sound, and hides the not-enough panel's first two children.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkinsManager : MonoBehaviour {

	[SerializeField] GameObject notEnoughPanel;
	public GameObject skinspop;
	/// <summary>
	/// Static, so it is shared across instances and scenes, and SoundManager reads it as well.
	/// </summary>
	public static int availibility = 0;
	public Text ballcount;

	void Update(){
	ballcount.text = availibility +" / 20";
	}

	IEnumerator ishome(){
		FindObjectOfType<SoundManager> ().tapbtn ();
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (0);
	}

	public void backhome(){
		StartCoroutine (ishome ());

	}

 public void okButton(){
	FindObjectOfType<SoundManager> ().tapbtn ();
	notEnoughPanel.transform.GetChild(0).gameObject.SetActive(false);
	notEnoughPanel.transform.GetChild(1).gameObject.SetActive(false);
	}
}
