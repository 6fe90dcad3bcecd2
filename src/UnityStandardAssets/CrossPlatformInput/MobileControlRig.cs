/*
 * Activates every child of this object whenever it is enabled, in edit mode too, and at start
 * creates an EventSystem with a StandaloneInputModule if the scene has none, so the UI controls
 * can receive input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        // Use this for initialization
        private void OnEnable()
        {
            CheckEnableControlRig();
        }

        private void Start()
        {
            // find eventsystem object and add events
            EventSystem eventSystem = FindObjectOfType<EventSystem>();
            // A new EventSystem is made only when none is found, so an existing one is not
            // duplicated.
            if (eventSystem == null)
            {
                var es = new GameObject("EventSystem");
                es.AddComponent<EventSystem>();
                es.AddComponent<StandaloneInputModule>(); // for desktop and laptop platform standalonInputModule are neccessary
            }
        }

        private void CheckEnableControlRig()
        {
            EnableControlRig(true);               
        }

        private void EnableControlRig(bool enabled)
        {
            // Iterating the transform visits direct children only, so grandchildren keep their own
            // active state.
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);
            }
        }
    }
}
