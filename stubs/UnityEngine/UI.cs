// Stand-in for the Unity UI, scene management, event system and event types: only what the
// scripts call. A click is Button.onClick.Invoke(), which the host calls for a tap.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        /// <summary>Runs the listeners as they were when the click began.</summary>
        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public void SetNativeSize() { }
    }

    public class Text : Behaviour { public string text = ""; }
    public class Button : Behaviour { public Events.UnityEvent onClick = new Events.UnityEvent(); }
    public class Canvas : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get { return Engine.sceneName; } }
        public int buildIndex { get { return Engine.sceneIndex; } }
    }

    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex); }
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
        public static Scene GetActiveScene() { return new Scene(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
    public class StandaloneInputModule : MonoBehaviour { }
}

namespace UnityEngine.SocialPlatforms
{
}
