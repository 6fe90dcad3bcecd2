/*
 * Runs the main menu. Awake keeps the screen awake and shows the sound icon from "sound_", where 0
 * means on. Start shows a banner after 0.2 s and picks a random background, which it also stores
 * under "rno". Escape quits unless the skins popup is open. The buttons play a tap sound and act
 * after a short delay: play loads build index 1, skins opens the popup, and the leaderboard and
 * achievement buttons show their UI or start game-services initialisation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Hellmade.Sound;

public class MMCanvas : MonoBehaviour
{
    public Sprite[] mainbg;
    public Image bg;
    public Image bg2;

    public Button SoundButton;
    public Sprite onSound;
    public Sprite offSound;
    public GameObject skinspop;

    private void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

      

        if (PlayerPrefs.GetInt("sound_") == 0)
        {
            SoundButton.GetComponent<Image>().sprite = onSound;
        }

        else
        {
            SoundButton.GetComponent<Image>().sprite = offSound;
        }

    }

    IEnumerator ishowbanner()

    {
        yield return new WaitForSeconds(.2f);
        AdsCotroller.ShowAdsbanner();
    }
    void Start()
    {
        StartCoroutine(ishowbanner());
        // The integer Random.Range excludes its upper bound, so rrand is 0 to 4.
        int rrand = Random.Range(0, 5);

        PlayerPrefs.SetInt("rno", rrand);
        if (rrand == 0)
        {
            bg.GetComponent<Image>().sprite = mainbg[0];
            bg2.GetComponent<Image>().sprite = mainbg[0];
        }
        else if (rrand == 1)
        {
            bg.GetComponent<Image>().sprite = mainbg[1];
            bg2.GetComponent<Image>().sprite = mainbg[1];
        }
        else if (rrand == 2)
        {
            bg.GetComponent<Image>().sprite = mainbg[2];
            bg2.GetComponent<Image>().sprite = mainbg[2];
        }
        else if (rrand == 3)
        {
            bg.GetComponent<Image>().sprite = mainbg[3];
            bg2.GetComponent<Image>().sprite = mainbg[3];
        }
        else if (rrand == 4)
        {
            bg.GetComponent<Image>().sprite = mainbg[4];
            bg2.GetComponent<Image>().sprite = mainbg[4];
        }
        else if (rrand == 5)
        {
            bg.GetComponent<Image>().sprite = mainbg[5];
            bg2.GetComponent<Image>().sprite = mainbg[5];
        }
    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (skinspop.GetComponent<Canvas>().enabled == false)
            {
                Application.Quit();
                Debug.Log("exit");

            }
            else
            {
                // Escape closes the skins popup only while the first child of "notEnoughPanel" is
                // inactive.
                if (GameObject.Find("notEnoughPanel").transform.GetChild(0).gameObject.activeSelf == false)
                {
                    skinspop.gameObject.GetComponent<Canvas>().enabled = false;
                }
            }
        }

    }


    IEnumerator isplay()
    {
        Time.timeScale = 1f;
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.3f);
        SceneManager.LoadScene(1);
    }

    public void PlayButton()
    {
        StartCoroutine(isplay());
    }

    public void Sounds()
    {
        if (PlayerPrefs.GetInt("sound_") == 0)
        {
            SoundButton.GetComponent<Image>().sprite = offSound;
            // Toggles "sound_" between 0 and 1 and swaps the icon to match; the tap sound plays
            // after the toggle.
            PlayerPrefs.SetInt("sound_", 1);
        }

        else
        {
            SoundButton.GetComponent<Image>().sprite = onSound;
            PlayerPrefs.SetInt("sound_", 0);

        }

        FindObjectOfType<SoundManager>().tapbtn();
    }

    IEnumerator isskins()
    {
        Time.timeScale = 1f;
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.3f);
        skinspop.gameObject.GetComponent<Canvas>().enabled = true;
        PlayerPrefs.SetString("newSkinOpened", "no");
    }

    public void skinplay()
    {
        StartCoroutine(isskins());
    }


    IEnumerator waitleader()
    {
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.5f);


		if (EasyMobile.GameServices.IsInitialized())
		{
			EasyMobile.GameServices.ShowLeaderboardUI();
		}
		else
		{
			// When services are not initialised, that tap only starts initialisation and no UI is
			// shown.
			EasyMobile.GameServices.Init();
		}

	}

    public void leadreboard()
    {
        StartCoroutine(waitleader());
    }
    IEnumerator waitachive()
    {
        FindObjectOfType<SoundManager>().tapbtn();
        yield return new WaitForSeconds(.5f);
		if (EasyMobile.GameServices.IsInitialized())
		{
			EasyMobile.GameServices.ShowAchievementsUI();
		}
		else
		{
			EasyMobile.GameServices.Init();
		}


	}

    public void achivements()
    {
        StartCoroutine(waitachive());
    }
}
