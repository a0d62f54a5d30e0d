// A stand-in for the Unity engine (not Unity): sound, animation, rendering, colliders, bodies and cameras.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// In this stub, Play and Stop only flip isPlaying. Unlike in Unity, nothing is heard and
        /// the clip is not added to Host.Played.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// This stub records the clip in Host.Played and ignores the position, where Unity plays
        /// the sound at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.Played.Add(clip);
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out var value) ? value : 0;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        internal override void Cloned()
        {
            integers = new Dictionary<string, int>(integers);
            bools = new Dictionary<string, bool>(bools);
        }
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        internal override void Cloned() => material = new Material { color = material.color };
    }

    public class SpriteRenderer : Renderer
    {
        public bool flipX;
    }

    public class Collider : Component
    {
        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position, sizeA = transform.localScale, sizeB = other.transform.localScale;
            return Near(a.x - b.x, sizeA.x, sizeB.x) && Near(a.y - b.y, sizeA.y, sizeB.y) && Near(a.z - b.z, sizeA.z, sizeB.z);
        }
        internal static bool Near(float distance, float sizeA, float sizeB) =>
            System.Math.Abs(distance) <= (System.Math.Abs(sizeA) + System.Math.Abs(sizeB)) / 2;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// This stub takes the screen x and y directly as world x and y and always aims along +z.
        /// Unity projects the point through the camera's view instead.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (var collider in Host.Colliders())
            {
                var p = collider.transform.position;
                var size = collider.transform.localScale;
                float entry = System.Math.Max(ray.origin.z, p.z - System.Math.Abs(size.z) / 2);
                if (Collider.Near(ray.origin.x - p.x, size.x, 0) && Collider.Near(ray.origin.y - p.y, size.y, 0)
                    && entry <= p.z + System.Math.Abs(size.z) / 2 && entry < nearest)
                {
                    nearest = entry;
                    hit = new RaycastHit { collider = collider, point = new Vector3(ray.origin.x, ray.origin.y, entry) };
                }
            }
            return hit.collider != null;
        }
    }
}
