// Stand-in for the Unity engine's components and assets. Nothing is heard, drawn or simulated: each
// part keeps its state where a test or the example can read it.
using System.Linq;

namespace UnityEngine
{
    /// <summary>A blank named placeholder for a sound.</summary>
    public class AudioClip : Object { public AudioClip(string name) => this.name = name; }

    /// <summary>A blank named placeholder for a picture.</summary>
    public class Sprite : Object { public Sprite(string name) => this.name = name; }

    /// <summary>A blank named placeholder for a texture.</summary>
    public class Texture : Object { public Texture(string name) => this.name = name; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;
        /// <summary>The clips played one-shot, oldest first.</summary>
        public AudioClip[] oneShots = new AudioClip[0];

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShots = oneShots.Append(clip).ToArray();
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last played; Play() plays the default clip.</summary>
        public string played;

        public void Play() => played = "default";
        public void Play(string animation) => played = animation;
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>Changes velocity by force / mass for each second of deltaTime; it moves nothing by itself.</summary>
        public void AddForce(Vector3 force) => velocity += force / mass * Time.deltaTime;
    }

    public class Collider : Component { }

    /// <summary>What OnCollisionEnter receives: the other object of the contact.</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) => gameObject = other;
    }

    public class TextMesh : Component
    {
        public string text;
    }
}
