/*
 * Shows a one-time unlock notice for a ball. Awake disables the component, and ButtonCanvas.waiter
 * enables the ones not based on coins. While enabled, it compares either the "coins" value or
 * levelReached with ballValue each frame. On the first exact match it shows the informer with
 * ballSprite, triggers "backAnim" after 2.5 s and hides the informer 1.5 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class checker : MonoBehaviour

{
    public int ballValue;
    public Sprite ballSprite;
    public bool basedOnCoin;

    [SerializeField]
    private GameObject informer;
    bool loopOnce;
    private void Awake()
    {
        GetComponent<checker>().enabled = false;

    }
    private void Update()
    {
        

        if (basedOnCoin)
        {
            // The test is exact equality, so a value that jumps past ballValue never shows the
            // notice; loopOnce limits it to one showing per instance.
            if(PlayerPrefs.GetInt("coins") == ballValue && !loopOnce)
            {
                informer.SetActive(true);
                // The informer's second child holds the Image that shows the ball.
                informer.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = ballSprite;
                StartCoroutine(informerBack());
                loopOnce = true;    
            }
        }
        else
        {  
            if(PlayerPrefs.GetInt(GlobalValue.levelReached) == ballValue && !loopOnce)
            {
                informer.SetActive(true);
                informer.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = ballSprite;
                StartCoroutine(informerBack());
                loopOnce = true;
            }
        }
    }

    IEnumerator informerBack()
    {
        yield return new WaitForSeconds(2.5f);
        informer.GetComponent<Animator>().SetTrigger("backAnim");
        StartCoroutine(informerDisable());
    }
    IEnumerator informerDisable()
    {
        yield return new WaitForSeconds(1.5f);
        informer.SetActive(false);
    }
}
