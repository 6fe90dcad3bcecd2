/*
 * Runs the level-select screen: a strip of pages slides horizontally to the current pageNumber,
 * Escape returns to "MainMenu", and pressing D clears every PlayerPrefs key. Level unlock flags
 * are stored as PlayerPrefs keys named by level index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LSCanvas : MonoBehaviour
{
    public GameObject[] levels;

    public Sprite locked;
    public Sprite unlocked;

    public RectTransform levelPage;
    public int pageNumber;

    public bool unlockAllLevels;

    public float transitionSpeed = 10f;
    void Start()
    {
        if(unlockAllLevels)
        {
            UnlockAllLevels();
        }

        // The key for index 0 is always set to 1 on entry.
        PlayerPrefs.SetInt("0", 1);

        for (int i = 0; i < levels.Length; i++)
        {
            if (PlayerPrefs.GetInt(i.ToString()) == 0)
            {


            }
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }

        // Page 1 targets x = 0, page 2 targets -2000 and so on; the Lerp eases the strip toward
        // that position.
        float newPosition = (pageNumber - 1) * -2000;
        float smoothedElement = Mathf.Lerp(levelPage.localPosition.x, newPosition, Time.deltaTime * transitionSpeed);
        levelPage.localPosition = new Vector3(smoothedElement, 0f, 0f);

        if (Input.GetKeyDown(KeyCode.D))
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public void Back()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void NextButton()

    {
        // Page numbers wrap within 1 to 4 in both directions.
        pageNumber++;

        if (pageNumber > 4)
        {
            pageNumber = 1;
        }
    }

    public void PreviousButton()
    {
        if (pageNumber > 1)
        {
            pageNumber --;
        }
        else
        {
            pageNumber = 4;
        }
    }

    void UnlockAllLevels()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            // Writes keys "0" to levels.Length - 1.
            PlayerPrefs.SetInt(i.ToString(), 1);
        }
    }


}
