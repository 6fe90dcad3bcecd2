/*
 * Keeps the Animator off until the player has entered or stayed in the trigger and startAfter
 * seconds have passed, then turns it on.
 */
using UnityEngine;

public class Lift : MonoBehaviour
{
    public bool collided;
    public float startAfter = 1f;

    float timer;
    float timer1;
    private void Start()
    {
        GetComponent<Animator>().enabled = false;

    }

    private void Update()
    {
        if(collided)
        {
            // collided is never cleared, so the countdown continues even after the player leaves.
            timer += Time.deltaTime;

            if(timer >= startAfter)
            {
                GetComponent<Animator>().enabled = true;

            }

        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            collided = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            collided = true;
        }
    }

}
