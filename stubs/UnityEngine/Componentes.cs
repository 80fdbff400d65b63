// Stand-in for the Unity engine's built-in components (UnityEngine): they keep the values the
// scripts set and read. No physics, animation, sound or rendering runs behind them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    /// <summary>
    /// Keeps its velocity; forces change it as Unity's would (mass 1), but nothing moves the body.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }
        public float gravityScale { get; set; } = 1f;

        public void AddForce(Vector2 force)
        {
            AddForce(force, ForceMode2D.Force);
        }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (isKinematic)
            {
                return;
            }
            velocity = velocity + (mode == ForceMode2D.Impulse ? force : force * Time.fixedDeltaTime);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class CircleCollider2D : Collider2D
    {
    }

    public class CapsuleCollider2D : Collider2D
    {
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// What OnCollision*2D receives; whoever plays the physics builds it with the other object.
    /// </summary>
    public class Collision2D
    {
        public Collision2D(GameObject otro)
        {
            gameObject = otro;
        }

        public GameObject gameObject { get; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class BuoyancyEffector2D : Behaviour
    {
        public float surfaceLevel { get; set; }
    }

    /// <summary>
    /// Keeps its parameters; animation events are sent by whoever plays the animation.
    /// </summary>
    public class Animator : Behaviour
    {
        internal Dictionary<string, object> parametros = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value) { parametros[name] = value; }
        public bool GetBool(string name) { return parametros.TryGetValue(name, out object v) && (bool)v; }
        public void SetFloat(string name, float value) { parametros[name] = value; }
        public float GetFloat(string name) { return parametros.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetTrigger(string name) { parametros[name] = true; }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// Keeps its clip, volume, mute and whether it plays; no sound is made.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> clipsEnPunto = new List<AudioClip>();

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            clipsEnPunto.Add(clip);
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }

    public class ParticleSystem : Component
    {
        public Color startColor { get; set; } = Color.white;
    }

    /// <summary>
    /// As in Unity, alpha is kept between 0 and 1.
    /// </summary>
    public class CanvasGroup : Component
    {
        float transparencia = 1f;

        public float alpha
        {
            get { return transparencia; }
            set { transparencia = Mathf.Clamp01(value); }
        }
    }
}
