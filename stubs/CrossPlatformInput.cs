// Stand-in for the Standard Assets' cross-platform input manager: axes kept by name in memory.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value) { axes[name] = value; }

        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0f;
        }
    }
}
