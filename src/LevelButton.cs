/*
 * ClickEventCheck reads the child Text and registers LevelSelect, which loads the scene with that
 * name; each call adds one more listener.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
    string childText;
    public void ClickEventCheck()
    {


        childText = GetComponentInChildren<Text>().text;
        GetComponent<Button>().onClick.AddListener(LevelSelect);


    }

    public void LevelSelect()

    {



        SceneManager.LoadScene(childText);




    }

}
