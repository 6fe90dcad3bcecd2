/*
 * Follows the player at the offset measured in Start and eases toward it each LateUpdate. After a
 * win it stops following and eases the camera's field of view toward endFOV.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float damp = 0.2f;
    public float endFOV = 70f;
    GameObject target;
    Vector3 offset;
    ButtonCanvas buttonCanvas;


    void Start()
    {
        target = GameObject.FindGameObjectWithTag("Player");
        offset = -target.transform.position + transform.position;

        buttonCanvas = GameObject.FindGameObjectWithTag("ButtonCanvas").GetComponent<ButtonCanvas>();
    }
	private void LateUpdate()
	{
        if (!buttonCanvas.win)
        {
            Vector3 targetPosition = target.transform.position + offset;
            // The Lerp fraction is Time.deltaTime * damp; with damp 0.2 at 60 fps, each frame
            // covers about 0.33% of the remaining gap.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * damp);

            transform.position = smoothedPosition;
        }
        else
        {
            float fovValue = Mathf.Lerp(GetComponent<Camera>().fieldOfView, endFOV, Time.deltaTime * 3f);
            GetComponent<Camera>().fieldOfView = fovValue;
        }
	}
}
