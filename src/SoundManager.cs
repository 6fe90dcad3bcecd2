/*
 * Keeps one persistent audio object that plays UI and game sounds only while the "sound_"
 * preference is 0, and keeps rescanning the menu's ball list. The coroutines checkForAvailableBall
 * and waiter restart each other every 0.02 s with no end. In build index 0, each pass rebuilds the
 * lists of opened coin-based and level-based balls from the selection components on the
 * "ballContent" children. Update toggles the skin button's badge from the "newSkinOpened"
 * preference and SkinsManager's shared count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundManager : MonoBehaviour
{

	private static SoundManager instance;
	[Header("UI Clips")]
	public AudioClip buttonTap;
	public AudioClip buttonlock;
	public AudioClip dimonssound;
	public AudioClip  winsound;
	public AudioClip lostsound;
	public AudioClip skinUnlock;
	public List<Material> ballMaterials = new List<Material> ();
	public List<GameObject> coinBaseBalls = new List<GameObject> ();
	public List<GameObject> lvlBaseBalls = new List<GameObject> ();
	public List<int> ballAddInt = new List<int>();
	private int cBalls = 0;
	private int lBalls = 0;
	AudioSource aSource;

	// Use this for initialization
	void Awake ()
	{
		// A second copy that arrives with a reloaded scene destroys itself, so the first instance
		// and its rescanning loop survive.
		if (instance) {
			Destroy (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	void Start ()
	{
		// Every play method uses this source, so each depends on Start having run first.
		aSource = GetComponent<AudioSource > ();
		StartCoroutine (checkForAvailableBall ());
	}

	IEnumerator checkForAvailableBall(){
		yield return new WaitForSeconds (0.02f);
		if(SceneManager.GetActiveScene ().buildIndex == 0){
			// Cleared on each pass so the lists reflect the current opened state instead of piling
			// up duplicates.
			coinBaseBalls.Clear ();
			lvlBaseBalls.Clear ();
			// Each child lands in at most one list, and only if it is opened; levelBaseObject
			// picks which list.
			for (int i = 0; i < GameObject.Find ("ballContent").transform.childCount; i++) {
				if (GameObject.Find ("ballContent").transform.GetChild (i).GetComponent<selection> ().levelBaseObject == false)

				{
				if (GameObject.Find ("ballContent").transform.GetChild (i).GetComponent<selection> ().isAlreadyOpened == true) {
					coinBaseBalls.Add (GameObject.Find ("ballContent").transform.GetChild (i).gameObject);
				}
			}else if (GameObject.Find ("ballContent").transform.GetChild (i).GetComponent<selection> ().levelBaseObject == true) {
				if (GameObject.Find ("ballContent").transform.GetChild (i).GetComponent<selection> ().isAlreadyOpened == true) {
					lvlBaseBalls.Add (GameObject.Find ("ballContent").transform.GetChild (i).gameObject);
				}
			}
			}
			cBalls = coinBaseBalls.Count;
			lBalls = lvlBaseBalls.Count;
		}

		StartCoroutine (waiter ());
	}

	IEnumerator waiter(){
		yield return new WaitForSeconds (0.02f);
		StartCoroutine (checkForAvailableBall ());
	}


	void Update(){
		if (GameObject.Find ("SkinBtn") != null) {
			if (PlayerPrefs.GetString  ("newSkinOpened") == "yes") {
				// Shows the badge unless exactly one skin is counted; a stored "no" hides it, and
				// any other stored value leaves it as it is.
				if(SkinsManager.availibility != 1){
				GameObject.Find ("SkinBtn").transform.GetChild(0).gameObject.SetActive(true);
				}
			} else if (PlayerPrefs.GetString ("newSkinOpened") == "no") {
				GameObject.Find ("SkinBtn").transform.GetChild(0).gameObject.SetActive(false);
			}
		}
	}


	// Tap sound for UI buttons
	public void tapbtn ()
	{
		if (PlayerPrefs.GetInt ("sound_") == 0) {
			aSource.clip = buttonTap;
			aSource.Play ();
		}
	}

	public void tapbtnlock()
	{
		if (PlayerPrefs.GetInt ("sound_") == 0)
		{
			aSource.clip = buttonlock;
			aSource.Play ();
		}
	}
		

	public void dimons(){
		if (PlayerPrefs.GetInt ("sound_") == 0)
		{
			aSource.clip = dimonssound;
			aSource.Play ();
		}

	}
		
	public void winlevel(){
		if (PlayerPrefs.GetInt ("sound_") == 0)
		{
			aSource.clip = winsound;
			aSource.Play ();
		}

	}

	public void lostlevel(){
		if (PlayerPrefs.GetInt ("sound_") == 0)
		{
			aSource.clip = lostsound;
			aSource.Play ();
		}

	}
	public void onSkinUnlock(){
		if (PlayerPrefs.GetInt ("sound_") == 0)
		{
			aSource.clip = skinUnlock;
			aSource.Play ();
		}

	}

}
