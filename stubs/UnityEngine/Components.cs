// Stand-in for the Unity engine's assets and built-in components: plain data, no rendering,
// physics or audio. AudioSource.Play prints the clip's name.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { public Color color; }

    public class Renderer : Component { public Material material; }
    public class MeshRenderer : Renderer { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    /// <summary>Plays nothing: enabled is all that the scripts change besides SetTrigger.</summary>
    public class Animator : Behaviour
    {
        public void SetTrigger(string name) { }
    }

    public class Camera : Behaviour { public float fieldOfView = 60f; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { Console.WriteLine("sound: " + clip.name); }
    }
}
