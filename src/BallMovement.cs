/*
 * Drives the player ball: it applies the saved ball material, keeps a trail object under it, damps
 * horizontal speed while airborne and calls ButtonCanvas.OnLose after too long in the air. The
 * static lastParent, lastPos and lastRotation form a checkpoint that ButtonCanvas.OnLose reads to
 * turn the last platform back and move the ball to lastPos. Each collision stores the touched
 * object and starts tempWait, which records that platform's "posObj" child position when the
 * touched object is the current parent. Hitting a "Win"-tagged collider spawns confetti and
 * destroys the ball, and ButtonCanvas treats the missing player as a win.
 */
using Hellmade.Sound;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BallMovement : MonoBehaviour
{
  
   
    public static GameObject lastParent;
    public static Vector3 lastPos;
    Rigidbody rb;
   



    public GameObject confetti;

    public bool win;
    public bool inAir;
    /// <summary>
    /// Seconds of unbroken airtime before the level is lost; OnCollisionStay resets the count on
    /// every contact.
    /// </summary>
    public float airTime = 2f;
    float timer;

    /// <summary>
    /// Multiplier applied to x and z velocity on each physics step while airborne; with 0.98, after
    /// 50 steps about 36% of the horizontal speed is left.
    /// </summary>
    public float drag = 0.98f;

    ButtonCanvas buttonCanvas;
    public static Vector3 lastRotation;
	private Vector3 distance;
	private GameObject tempParent;

	private GameObject tempObj;

	private void Awake()
    {
		// The stored number is one-based and defaults to 1, so a saved 3 picks ballMaterials[2]; a
		// SoundManager must exist in the scene.
		GetComponent<MeshRenderer>().material = FindObjectOfType<SoundManager>().ballMaterials[PlayerPrefs.GetInt("materialNumber", 1) - 1];
    }

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        buttonCanvas = GameObject.FindGameObjectWithTag("ButtonCanvas").GetComponent<ButtonCanvas>();
        
    }


    // Update is called once per frame
    void Update()
    {
        if (transform.parent != null)
        {
			// This branch runs when the ball comes to rest on a new parent; it records that
			// platform's rotation so a loss can restore it.
			if (transform.parent.gameObject != tempParent)
			{
				
				lastRotation = transform.parent.transform.eulerAngles;

				tempParent = transform.parent.gameObject;

			}

        }

		if (gameObject.transform.parent != null)
		{

			// lastParent keeps the last non-null parent, so it still names the platform after the
			// ball leaves it.
			lastParent = transform.parent.gameObject;
		}
        // The trail is found by name every frame, so the clone must keep the name "trrail" or a
        // new one is spawned each frame; once the level is lost the hidden trail is not replaced.
        if (GameObject.Find("trrail") == null && !FindObjectOfType<ButtonCanvas>().lose)
        {
            var objectToClone = Resources.Load("trrail") as GameObject;
            var trail = Instantiate(objectToClone);
            trail.transform.position = transform.position;
            trail.transform.name = "trrail";


		}
        else if (FindObjectOfType<ButtonCanvas>().lose)
        {
            if (GameObject.Find("trrail") != null)
                GameObject.Find("trrail").SetActive(false);
        }
		else
        {
            GameObject.Find("trrail").transform.position = new Vector3(transform.position.x, transform.position.y - 0.1f, transform.position.z);
		}


        // The timer only grows while airborne and stops once the level is lost, so OnLose is not
        // called again from here.
        if (inAir && !buttonCanvas.lose)
        {
            
            timer += Time.deltaTime;
            if(timer >= airTime)
            {
                buttonCanvas.OnLose();
                timer = 0;
            }
        }


    }

	private void FixedUpdate()
	{
		if (inAir)
		{
			// Only x and z are scaled, so gravity still acts in full on y.
			Vector3 tempVelocity = rb.velocity;
			tempVelocity.x *= drag;
			tempVelocity.z *= drag;

			rb.velocity = tempVelocity;
		}
	}

	



	


	private void OnCollisionEnter(Collision other)
	{

		// Objects named "ad" are skipped, so tempObj keeps the previous surface.
		if(other.gameObject.name != "ad")
		{
			tempObj = other.gameObject;
		}
		if (other.collider.tag == "Win" && !buttonCanvas.win)
        {
            Instantiate(confetti, transform.position, Quaternion.identity);
            // Destroying the ball makes ButtonCanvas.player null, which is how the win is started.
            Destroy(gameObject);
        }

		StartCoroutine(tempWait());

	}

	private IEnumerator tempWait() 
	{
		// The short wait lets Update, which refreshes lastParent every frame, catch up with a
		// parent change before the comparison.
		yield return new WaitForSeconds(0.05f);

		if(tempObj == lastParent)
		{
			if (!lastParent.GetComponent<RandomColor>().LoopOnce)
			{
				for (int i = 0; i < tempObj.transform.childCount; i++)

				{
					if (tempObj.transform.GetChild(i).gameObject.name == "posObj")

					{

						lastPos = tempObj.transform.GetChild(i).gameObject.transform.position;

						// Clearing lose lets Update spawn the trail again.
						FindObjectOfType<ButtonCanvas>().lose = false;

					}


				}

				// Setting this flag means each platform's checkpoint is recorded only once.
				lastParent.GetComponent<RandomColor>().LoopOnce = true;
			}
		}
		
	}
	private void OnCollisionStay(Collision other)
    {
        
        inAir = false;
        timer = 0;
    }

    private void OnCollisionExit(Collision other)
    {
        inAir = true;
    }

    /// <summary>
    /// Clamps an angle into [min, max] and shifts it by 360 to handle wrap-around first. For
    /// example, angle 350 with min -30 and max 30 becomes -10 and is returned. If the angle is
    /// still outside the range after the shift, the bound nearer by Mathf.DeltaAngle is returned.
    /// </summary>
    private static float ClampAngle(float angle, float min, float max)
    {
        if (min < 0 && max > 0 && (angle > max || angle < min))
        {
            angle -= 360;
            if (angle > max || angle < min)
            {
                if (Mathf.Abs(Mathf.DeltaAngle(angle, min)) < Mathf.Abs(Mathf.DeltaAngle(angle, max)))
                    return min;
                else return max;
            }
        }
        if (min > 0 && (angle > max || angle < min))
        {
            angle += 360;
            if (angle > max || angle < min)
            {
                if (Mathf.Abs(Mathf.DeltaAngle(angle, min)) < Mathf.Abs(Mathf.DeltaAngle(angle, max)))
                    return min;
                else return max;
            }
        }

        if (angle < min)
            return min;
        else if (angle > max)
            return max;
        else return angle;

    }
}
