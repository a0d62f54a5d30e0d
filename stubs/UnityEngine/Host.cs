// A stand-in for the Unity engine (not Unity): the host side that Unity's player would be.
// It steps frames, holds keys and touches, keeps prefabs, clears the scene and records what the game asked for.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<Object, float> dueToDestroy = new Dictionary<Object, float>();
        static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();
        static float clock;

        public static string SceneAsked { get; internal set; }
        public static bool QuitAsked { get; internal set; }
        public static List<AudioClip> Played { get; } = new List<AudioClip>();

        public static void Hold(params KeyCode[] keys) => held.UnionWith(keys);
        public static void Release(params KeyCode[] keys) => held.ExceptWith(keys);
        public static void Touch(Vector3 screenPoint, TouchPhase phase) =>
            Input.touches.Add(new Touch { position = screenPoint, phase = phase });
        public static void LiftTouches() => Input.touches.Clear();

        /// <summary>
        /// Taking the object and its children out of the list keeps them out of frames, triggers
        /// and Find. This matches how a Unity prefab asset sits outside the scene.
        /// </summary>
        public static GameObject Prefab(GameObject original)
        {
            foreach (var part in original.GetComponentsInChildren<Transform>(true)) objects.Remove(part.gameObject);
            return original;
        }

        public static void Clear()
        {
            objects.Clear();
            dueToDestroy.Clear();
            touching.Clear();
            held.Clear();
            Input.thisFrame.Clear();
            Input.lastFrame.Clear();
            LiftTouches();
            Played.Clear();
            SceneAsked = null;
            QuitAsked = false;
            clock = 0;
        }

        /// <summary>
        /// Each call runs FixedUpdate exactly once, whatever the value of seconds. Unity instead
        /// runs it zero or more times per frame on a fixed timestep.
        /// </summary>
        public static void Frame(float seconds = 1 / 30f)
        {
            Time.deltaTime = seconds;
            clock += seconds;
            Input.lastFrame = Input.thisFrame;
            Input.thisFrame = new HashSet<KeyCode>(held);
            foreach (var behaviour in Behaviours())
                if (!behaviour.started && behaviour.enabled)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            Broadcast("FixedUpdate");
            Physics();
            Broadcast("Update");
            Broadcast("LateUpdate");
            foreach (var due in dueToDestroy.Where(d => d.Value <= clock + 1e-4f).ToList()) DestroyNow(due.Key);
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList())
                .Where(b => b.gameObject.activeInHierarchy && b);

        static void Broadcast(string message)
        {
            foreach (var behaviour in Behaviours())
                if (behaviour.started && behaviour.enabled) Send(behaviour, message);
        }

        internal static List<Collider> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

        static void Physics()
        {
            foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
                if (body.gameObject.activeInHierarchy) body.transform.position += body.velocity * Time.deltaTime;
            var colliders = Colliders();
            var now = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            var before = touching;
            touching = now;
            foreach (var pair in now) Trigger(pair, before.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in before.Except(now)) Trigger(pair, "OnTriggerExit");
        }

        static void Trigger((Collider, Collider) pair, string message)
        {
            var (a, b) = pair;
            if (!a || !b || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) return;
            foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, b);
            foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, message, a);
        }

        static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || !behaviour) return;
            try { method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal static void DestroyLater(Object target, float seconds)
        {
            if (!target) return;
            float due = clock + seconds;
            if (!dueToDestroy.TryGetValue(target, out var earlier) || due < earlier) dueToDestroy[target] = due;
        }

        internal static void DestroyNow(Object target)
        {
            dueToDestroy.Remove(target);
            if (!target) return;
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform) DestroyNow(child.gameObject);
                foreach (var component in gameObject.components.ToList()) DestroyNow(component);
                gameObject.transform.parent = null;
                objects.Remove(gameObject);
            }
            else if (target is Component component)
            {
                if (component is MonoBehaviour behaviour) Send(behaviour, "OnDestroy");
                component.gameObject.components.Remove(component);
            }
            target.destroyed = true;
        }

        internal static T Copy<T>(T original, Vector3 position) where T : Object
        {
            var root = original as GameObject ?? (original as Component).gameObject;
            var copies = new Dictionary<Object, Object>();
            var made = CopyTree(root, null, copies);
            foreach (var component in copies.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object reference && copies.TryGetValue(reference, out var copy))
                            field.SetValue(component, copy);
            made.name = root.name + "(Clone)";
            // The copy is always made active. Unity's Instantiate keeps the original's active
            // state instead.
            made.SetActive(true);
            made.transform.position = position;
            return (T)copies[original];
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var made = new GameObject(original.name) { tag = original.tag };
            made.SetActive(original.activeSelf);
            made.transform.parent = parent;
            made.transform.localPosition = original.transform.localPosition;
            made.transform.localScale = original.transform.localScale;
            copies[original] = made;
            copies[original.transform] = made.transform;
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)component.Shallow();
                copy.Cloned();
                made.Attach(copy);
                copies[component] = copy;
            }
            foreach (Transform child in original.transform) CopyTree(child.gameObject, made.transform, copies);
            return made;
        }
    }
}
