using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Each level button's GameObject name must be its level number, because Start parses it as an int
/// and throws on any other name.
/// </summary>
public class LevelPick: MonoBehaviour {
	public Text levelText;		// used to apply the scene number/name the button controls
	public GameObject levelLocked;
	public GameObject levelunloack;
	bool available = false;		// whether this level has been reached
	int levelNumber = 1;

	// Use this for initialization
	void Start () {

        levelNumber = int.Parse(gameObject.name) ;
		Setup ();
	}

    void Setup ()
	{
		// Assign a level number and check availability status
		int i = PlayerPrefs.GetInt(GlobalValue.levelReached, 1);

		// Locked levels keep the lock icon and disable this script, but the button can still call
		// LoadLevel, which then plays the locked sound and loads nothing.
		if (i >= levelNumber) {
			Reached ();
		} else {
			// Disable this script if the level is unavailable

			this.enabled = false;

		}
	}

	void Reached()
	{
		available = true;

		// Show the level number and remove the lock icon
		levelText.text = levelNumber + string.Empty;
		levelText.gameObject.SetActive (true);
		levelLocked.SetActive (false);
		levelunloack.GetComponent<Image> ().enabled = true;

	}

	/// <summary>
	/// Picks the tap or locked sound, then waits 0.3 seconds so it can be heard before the scene
	/// changes; only reached levels load, by scene name such as "3".
	/// </summary>
	IEnumerator isplay(){
		if (available) {
			FindObjectOfType<SoundManager> ().tapbtn ();
		} else {
			FindObjectOfType<SoundManager> ().tapbtnlock ();
		}
		yield return new WaitForSeconds (0.3f);
		if (available) {

			Application.LoadLevel (levelNumber + string.Empty);
		}
	}

	public void LoadLevel () {
		
		StartCoroutine (isplay ());
	}
}
