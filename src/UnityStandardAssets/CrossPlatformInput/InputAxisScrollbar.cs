using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis; // The name of the axis to be controlled by this element.

        // Update is called once per frame
        private void Update()
        {

        }

        public void HandleInput(float value)
        {
            // Maps the scrollbar range 0..1 onto the axis range -1..1; for example, 0.75 becomes
            // 0.5.
            CrossPlatformInputManager.SetAxis(axis, (value*2f)-1f);
        }
    }
}
