/*
 * Drives one skin button in a selection grid whose sibling buttons are named by number. At start,
 * each instance uses saved preferences, the coin total or the level reached to decide whether its
 * ball is available. It saves that result, swaps its two child visuals and adds to the shared
 * SkinsManager.availibility count. Awake resets that count to zero, and Unity runs every Awake of
 * the loaded objects before their Start, so the count sums across buttons. The static
 * selectedObject then lets the matching button highlight itself and refresh its siblings. Clicks
 * repeat that highlighting, or, for a locked ball, fill the notEnoughPanel with its sprite,
 * requirement text and progress.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selection : MonoBehaviour
{
    /// <summary>
    /// Shared by every button and kept across scene loads for the session; it holds the chosen
    /// button's name, not an index.
    /// </summary>
    public static string selectedObject;
    public int ballValue;
    public bool levelBaseObject;
    [SerializeField] private string requiredValue;
    public Sprite ballSprite;
    public bool isAlreadyOpened;

    private void Awake()
    {
        SkinsManager.availibility = 0;
    }

    void Start()
    {
        StartProcess();
        selectOnStart();
    }

    private void StartProcess()
    {
        // Ball 1 is written as available on every start, so it never needs coins or levels.
        PlayerPrefs.SetString("ball1", "isAvailable");
        // Clicks call onSelection; the listener is added once per Start.
        GetComponent<Button>().onClick.AddListener(() => { onSelection(); });
        // Availability is stored as the string "isAvailable" under "ball" plus this object's name;
        // child 0 is shown when it is missing and child 1 when it is present.
        if (PlayerPrefs.GetString("ball" + gameObject.name) == "isAvailable")
        {
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
            isAlreadyOpened = true;
            SkinsManager.availibility += 1;

            FindObjectOfType<SoundManager>().ballAddInt.Clear();
            FindObjectOfType<SoundManager>().ballAddInt.Add(SkinsManager.availibility);
            // Raises the saved high-water mark "onAvailable" whenever the running count passes it,
            // so "newSkinOpened" ends as the verdict of the last available button to start. With a
            // saved mark of 2 and three available balls, counts 1 and 2 write "no" and count 3
            // writes "yes" and saves 3.
            if (PlayerPrefs.GetInt("onAvailable") < FindObjectOfType<SoundManager>().ballAddInt[0])
            {
                PlayerPrefs.SetInt("onAvailable", FindObjectOfType<SoundManager>().ballAddInt[0]);
                PlayerPrefs.SetString("newSkinOpened", "yes");
            }
            else
                PlayerPrefs.SetString("newSkinOpened", "no");
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
            if (!levelBaseObject)
            {
                // Only compares the coin total with ballValue; once the total reaches the price,
                // the ball is saved as available, so later starts take the first branch.
                if (PlayerPrefs.GetInt("coins") >= ballValue)
                {
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(true);
                    isAlreadyOpened = true;
                    PlayerPrefs.SetString("ball" + gameObject.name, "isAvailable");
                    SkinsManager.availibility += 1;
                    FindObjectOfType<SoundManager>().ballAddInt.Clear();
                    FindObjectOfType<SoundManager>().ballAddInt.Add(SkinsManager.availibility);
                    if (PlayerPrefs.GetInt("onAvailable") < FindObjectOfType<SoundManager>().ballAddInt[0])
                    {
                        PlayerPrefs.SetInt("onAvailable", FindObjectOfType<SoundManager>().ballAddInt[0]);
                        PlayerPrefs.SetString("newSkinOpened", "yes");
                    }
                    else
                        PlayerPrefs.SetString("newSkinOpened", "no");
                }
            }
            else
            {
                // Level-based balls need one level beyond ballValue: with ballValue 5, the saved
                // level must be at least 6.
                if (PlayerPrefs.GetInt(GlobalValue.levelReached) >= (ballValue + 1))
                {
                    transform.GetChild(0).gameObject.SetActive(false);
                    transform.GetChild(1).gameObject.SetActive(true);
                    isAlreadyOpened = true;
                    PlayerPrefs.SetString("ball" + gameObject.name, "isAvailable");
                    SkinsManager.availibility += 1;
                    FindObjectOfType<SoundManager>().ballAddInt.Clear();
                    FindObjectOfType<SoundManager>().ballAddInt.Add(SkinsManager.availibility);
                    if (PlayerPrefs.GetInt("onAvailable") < FindObjectOfType<SoundManager>().ballAddInt[0])
                    {
                        PlayerPrefs.SetInt("onAvailable", FindObjectOfType<SoundManager>().ballAddInt[0]);
                        PlayerPrefs.SetString("newSkinOpened", "yes");
                    }
                    else
                        PlayerPrefs.SetString("newSkinOpened", "no");
                }
            }
        }
        // Falls back to button "1", the ball forced available above.
        if (selectedObject == null)
        {
            selectedObject = "1";
        }
    }

    private void selectOnStart()
    {
        // Only the button named by selectedObject acts, and only if its ball is saved as
        // available.
        if (selectedObject == gameObject.name)
        {
            if (PlayerPrefs.GetString("ball" + selectedObject) == "isAvailable")
            {
                // Walks all siblings: the selected one gets its Image enabled and both children
                // hidden, other available ones lose the Image and show child 1, and locked
                // siblings are left unchanged.
                for(int i = 0; i < gameObject.transform.parent.transform.childCount; i++)
                {
                    if (gameObject.transform.parent.transform.GetChild(i).gameObject.name == selectedObject)
                    {
                        // int.Parse needs the object's name to be a whole number; the parsed value
                        // is what materialNumber stores.
                        PlayerPrefs.SetInt("materialNumber", int.Parse(gameObject.name));
                        gameObject.transform.parent.transform.GetChild(i).gameObject.GetComponent<Image>().enabled = true;
                        gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("ball" + gameObject.transform.parent.transform.GetChild(i).gameObject.name) == "isAvailable")
                        {
                            gameObject.transform.parent.transform.GetChild(i).gameObject.GetComponent<Image>().enabled = false;
                            gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    public void onSelection()
    {
        // The choice is recorded before availability is checked, so a locked ball still becomes
        // selectedObject for the session.
        selectedObject = gameObject.name;
        FindObjectOfType<SoundManager>().tapbtn();
        if (selectedObject == gameObject.name)
        {
            if(PlayerPrefs.GetString("ball" + selectedObject) == "isAvailable")
            {
                for (int i = 0; i < gameObject.transform.parent.transform.childCount; i++)
                {
                    if (gameObject.transform.parent.transform.GetChild(i).gameObject.name == selectedObject)
                    {
                        PlayerPrefs.SetInt("materialNumber", int.Parse(gameObject.name));
                        gameObject.transform.parent.transform.GetChild(i).gameObject.GetComponent<Image>().enabled = true;
                        gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                        gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("ball" + gameObject.transform.parent.transform.GetChild(i).gameObject.name) == "isAvailable")
                        {
                            gameObject.transform.parent.transform.GetChild(i).gameObject.GetComponent<Image>().enabled = false;
                            gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                            gameObject.transform.parent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(true);
                        }
                    }
                }
            }
            else
            {
                // For a locked ball, activates both children of notEnoughPanel and fills child 1
                // with this ball's sprite at native size and the requiredValue text.
                GameObject.Find("notEnoughPanel").transform.GetChild(0).gameObject.SetActive(true);
                GameObject.Find("notEnoughPanel").transform.GetChild(1).gameObject.SetActive(true);
                GameObject.Find("notEnoughPanel").transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = ballSprite;
                GameObject.Find("notEnoughPanel").transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                GameObject.Find("notEnoughPanel").transform.GetChild(1).transform.GetChild(1).GetComponent<Text>().text = requiredValue;
                if (levelBaseObject)
                {
                    // Shows progress as current over required, e.g. a saved level of 3 and a
                    // ballValue of 5 gives "3 / 5"; the coin branch does the same with the coin
                    // total.
                    GameObject.Find("notEnoughPanel").transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt(GlobalValue.levelReached) + " / " + ballValue.ToString();
                }
                else
                {
                    GameObject.Find("notEnoughPanel").transform.GetChild(1).transform.GetChild(2).GetComponent<Text>().text = PlayerPrefs.GetInt("coins") + " / " + ballValue.ToString();
                }
            }
        }
    }

}
