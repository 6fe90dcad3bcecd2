/*
 * Runs the in-level UI. It shows a banner ad after a short delay and labels the level with the
 * scene name. It also handles Escape and the restart, menu and next buttons, each of which plays a
 * tap sound and loads its scene 0.3 s later. Update starts OnWin once the player object is gone.
 * OnWin saves completion, shows the win panel and updates the level-reached progress, score and
 * achievements. BallMovement calls OnLose, and its first call shows the lose panel and puts the
 * ball back at BallMovement's checkpoint.
 */
using Hellmade.Sound;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonCanvas : MonoBehaviour
{

    public Image losebg;
    public Image winbg;
    public bool win;
    public bool lose;
    public GameObject losePanel;
    public Text levelNumber;
    public GameObject player;
    public GameObject winpanel;
    public GameObject btnnext;
    int winStarts;
    int winWaitsDone;
    /// <summary>
    /// Counts OnLose calls; only the first one plays the sound, opens the panel and restores the
    /// checkpoint.
    /// </summary>
    public int l;
    IEnumerator ishowbanner()
    {
        yield return new WaitForSeconds(.2f);
        AdsCotroller.ShowAdsbanner();
    }

    void Start()
    {
        StartCoroutine(ishowbanner());
        Time.timeScale = 1f;
        // Scene names are used as level numbers; OnWin passes the name to int.Parse, so a
        // non-numeric name throws there.
        levelNumber.text = "LEVEL " + SceneManager.GetActiveScene().name;
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && winpanel.activeSelf == false && losePanel.activeSelf == false)
        {
            // Escape only returns to build index 1 while neither the win panel nor the lose panel
            // is open.
            SceneManager.LoadScene(1);
        }

        if (player == null)
        {
            // Once the player is null, this starts a new OnWin coroutine every frame.
            StartCoroutine(OnWin());
        }


    }
    IEnumerator isrestart()
    {
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.3f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Restart()
    {
        Time.timeScale = 1f;
        StartCoroutine(isrestart());
    }

    IEnumerator ishomemenu()
    {
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.3f);
        SceneManager.LoadScene(0);
    }
    public void MainMenu()
    {
        Time.timeScale = 1f;
        StartCoroutine(ishomemenu());
    }
    public IEnumerator OnWin()
    {
        Time.timeScale = 1f;
        
        if (!win)
        {
            // The level is marked as cleared under a key equal to its scene name.
            PlayerPrefs.SetInt(SceneManager.GetActiveScene().name, 1);
            win = true;
        }

        // winStarts counts OnWin starts and winWaitsDone the ends of its wait, so the sound plays
        // once and the ad check runs once, despite the repeated calls.
        winStarts++;

        if (winStarts == 1)
        {
            FindObjectOfType<SoundManager>().winlevel();

        }
        yield return new WaitForSeconds(1.5f);

        winWaitsDone++;

        if (winWaitsDone == 1)
        {
            // Every third level shows an interstitial; for example scene "6" gives 6 % 3 == 0.
            if (int.Parse(SceneManager.GetActiveScene().name) % 3 == 0)
            {
                AdsCotroller.ShowAds();
            }
        }

        // Everything after the wait runs in every OnWin coroutine, so the panel, background,
        // progress and achievement steps repeat for each started coroutine.
        winpanel.SetActive(true);
        // The Next button is hidden when the build index is 51.
        if (Application.loadedLevel == 51)
        {
            btnnext.SetActive(false);
        }
        else
        {
            btnnext.SetActive(true);

        }



        // The "rrn" value picks one of five backgrounds; a missing key reads 0, and values outside
        // 0–4 leave the sprite unchanged.
        if (PlayerPrefs.GetInt("rrn") == 0)
        {
            winbg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[0];
        }
        else if (PlayerPrefs.GetInt("rrn") == 1)
        {
            winbg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[1];
        }
        else if (PlayerPrefs.GetInt("rrn") == 2)
        {
            winbg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[2];
        }
        else if (PlayerPrefs.GetInt("rrn") == 3)
        {
            winbg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[3];
        }
        else if (PlayerPrefs.GetInt("rrn") == 4)
        {
            winbg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[4];
        }


        // For example, build index 5 gives levelno 4; if the stored levelReached is 4 or less, it
        // is raised to 5 and saved.
        GlobalValue.levelno = Application.loadedLevel - 1;

        if (GlobalValue.levelno >= PlayerPrefs.GetInt (GlobalValue.levelReached , 0))
		{
            GlobalValue.levelno++;
            PlayerPrefs.SetInt(GlobalValue.levelReached, GlobalValue.levelno);
			// Coin-independent unlock checkers are enabled only when progress was raised, after
			// they can read the new levelReached.
			StartCoroutine(waiter());
		}


		EasyMobile.GameServices.GetLeaderboardByName("leaderboard_levels");

		// The reported score is levelno, whether or not it was just incremented.
		EasyMobile.GameServices.ReportScore(GlobalValue.levelno, "leaderboard_levels");



		// Achievements unlock when levelReached is exactly 6, 11, 16 and so on in steps of 5 up to
		// 51.
		if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 6)
        {

            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

			EasyMobile.GameServices.GetAchievementByName("ball_roller");
			EasyMobile.GameServices.UnlockAchievement("ball_roller");
		}
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 11)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_expert");
            EasyMobile.GameServices.UnlockAchievement("ball_expert");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 16)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_master");
            EasyMobile.GameServices.UnlockAchievement("ball_master");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 21)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_champion");
            EasyMobile.GameServices.UnlockAchievement("ball_champion");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 26)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_challenger");
            EasyMobile.GameServices.UnlockAchievement("ball_challenger");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 31)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_mover");
            EasyMobile.GameServices.UnlockAchievement("ball_mover");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 36)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_diamond_collector");
            EasyMobile.GameServices.UnlockAchievement("ball_diamond_collector");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 41)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_specialist");
            EasyMobile.GameServices.UnlockAchievement("ball_specialist");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 46)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_booster");
            EasyMobile.GameServices.UnlockAchievement("ball_booster");
        }
        if (PlayerPrefs.GetInt(GlobalValue.levelReached) == 51)
        {
            Debug.Log("level" + PlayerPrefs.GetInt(GlobalValue.levelReached));

            EasyMobile.GameServices.GetAchievementByName("ball_king");
            EasyMobile.GameServices.UnlockAchievement("ball_king");
        }

	}

	/// <summary>
	/// After 0.3 s, this enables every child of the "checker" object whose basedOnCoin is false, so
	/// each one can compare levelReached against its own ballValue.
	/// </summary>
	IEnumerator waiter()
	{
		yield return new WaitForSeconds(.3f);

		for (int i = 0; i < GameObject.Find("checker").transform.childCount; i++)
		{

			if (!GameObject.Find("checker").transform.GetChild(i).GetComponent<checker>().basedOnCoin)
			{

				GameObject.Find("checker").transform.GetChild(i).GetComponent<checker>().enabled = true;

			}

		}
	}

    IEnumerator islevelnext()
    {
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.3f);
        // Loads the scene that follows the current one in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void levelnext()
    {
        Time.timeScale = 1f;
        StartCoroutine(islevelnext());
    }


    /// <summary>
    /// Setting lose hides the trail and stops the airtime timer in BallMovement, and it can be
    /// called repeatedly.
    /// </summary>
    public void OnLose()
    {
        lose = true;
        l++;

        if(l==1)
		{
            FindObjectOfType<SoundManager>().lostlevel();
            losePanel.SetActive(true);

            // Restores the rotation that BallMovement recorded when the ball first rested on this
            // platform.
            BallMovement.lastParent.transform.eulerAngles = BallMovement.lastRotation;
            // The ball is made kinematic before it is moved, so physics does not carry it off the
            // checkpoint.
            GameObject.FindGameObjectWithTag("Player").transform.GetComponent<Rigidbody>().isKinematic = true;
            GameObject.FindGameObjectWithTag("Player").transform.localPosition = BallMovement.lastPos;
        }
       
        if (PlayerPrefs.GetInt("rrn") == 0)
        {
            losebg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[0];
        }
        else if (PlayerPrefs.GetInt("rrn") == 1)
        {
            losebg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[1];
        }
        else if (PlayerPrefs.GetInt("rrn") == 2)
        {
            losebg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[2];
        }
        else if (PlayerPrefs.GetInt("rrn") == 3)
        {
            losebg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[3];
        }
        else if (PlayerPrefs.GetInt("rrn") == 4)
        {
            losebg.GetComponent<Image>().sprite = FindObjectOfType<Bgchanger>().mainbg[4];
        }


    }

}
