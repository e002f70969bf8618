// Stand-in for the engine's built-in components (UnityEngine): 2-D bodies, colliders and joints
// that hold what the scripts set (no solver: a body only moves by its velocity, see Host.Frame),
// renderers, cameras, animators, particles and audio that keep values and draw or play nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezeRotation = 4 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public float gravityScale = 1f;
        public RigidbodyConstraints2D constraints;

        public bool freezeRotation
        {
            get => (constraints & RigidbodyConstraints2D.FreezeRotation) != 0;
            set => constraints = value ? constraints | RigidbodyConstraints2D.FreezeRotation : constraints & ~RigidbodyConstraints2D.FreezeRotation;
        }

        public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }

    public struct JointMotor2D
    {
        public float motorSpeed;
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public bool autoConfigureConnectedAnchor = true;
    }

    public class FixedJoint2D : Joint2D { }

    public class WheelJoint2D : Joint2D
    {
        public JointMotor2D motor;
        public bool useMotor;
    }

    public class ConstantForce2D : Behaviour
    {
        public Vector2 force;
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main => Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        // Orthographic: the screen's height spans twice orthographicSize around the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = orthographicSize / (Screen.height / 2f);
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z + position.z);
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>The triggers set, in order.</summary>
        public List<string> triggers = new List<string>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        public void SetBool(string name, bool value) => bools[name] = value;

        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        double playingUntil = -1;

        /// <summary>True from Play or PlayOneShot until Stop or until the clip's length has passed.</summary>
        public bool isPlaying => Time.now < playingUntil;

        public void Play()
        {
            if (enabled && clip != null)
                playingUntil = Time.now + clip.length;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            if (enabled && oneShot != null)
                playingUntil = Math.Max(playingUntil, Time.now + oneShot.length);
        }

        public void Stop() => playingUntil = -1;
    }
}
