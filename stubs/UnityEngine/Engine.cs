// Stand-in for the game engine (UnityEngine): a plain stand-in, not a rebuilt engine. It keeps the
// objects and components the scripts make, calls their Awake, Start, Update and OnDestroy as the
// engine does, runs coroutines and tweens frame by frame in scaled time, and lets a host drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>
        /// The copy's fields are memberwise copies of the original's, so a field that points at the
        /// original or at one of its children still points there; Unity redirects such references
        /// to the copy. The rotation argument is ignored here.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Host.clone(original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Destroys at once and sends OnDestroy in the same call, whereas Unity destroys at the end
        /// of the frame. A component passed here is left alone, while Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Host.destroy(go);
        }

        /// <summary>
        /// A component passed here is ignored, whereas Unity keeps that component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go) go.keepOnLoad = true;
        }

        // The engine answers null for an object that has been destroyed.
        static bool alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!alive(a) && !alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Host.attach(this, transform);
            Host.objects.Add(this);
        }

        /// <summary>
        /// No OnEnable or OnDisable is sent here, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            // Coroutines of an object that is no longer active stop, as in the engine.
            if (!value) Host.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T));
            Host.attach(this, c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Starts even on an inactive object, which Unity refuses.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            if (c.advance()) Host.routines.Add(c);
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            Host.routines.Remove(routine);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal long resumeFrame;

        // Runs to the next yield; WaitForSeconds waits in scaled time, anything else one frame.
        internal bool advance()
        {
            if (!routine.MoveNext()) return false;
            resumeAt = Host.now + (routine.Current is WaitForSeconds w ? w.seconds : 0);
            resumeFrame = Host.frame + 1;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// position and localScale are plain fields, so a child does not move or scale with its
        /// parent, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one => new Vector3(1, 1, 1);
        internal static Vector3 lerp(Vector3 a, Vector3 b, float k) => new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The host's side of the engine: scenes, frames, taps, keys and a look at what is on screen.
    /// </summary>
    public static class Host
    {
        public const float FrameSeconds = 0.05f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static double now;
        internal static long frame;
        internal static int pendingScene = -1;
        internal static KeyCode pressedKey;

        public static void RegisterScene(int number, Action build) { scenes[number] = build; }

        /// <summary>Destroys every object, the kept ones too, and clears time, coroutines and tweens.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) destroy(go);
            routines.Clear();
            DG.Tweening.ShortcutExtensions.tweens.Clear();
            Time.timeScale = 1;
            pendingScene = -1;
        }

        /// <summary>Destroys what was not kept by DontDestroyOnLoad and builds the scene.</summary>
        public static void LoadScene(int number)
        {
            if (!scenes.ContainsKey(number)) throw new ArgumentException("no scene " + number);
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keepOnLoad) destroy(go);
            scenes[number]();
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameSeconds); i++) Step();
        }

        public static void Step()
        {
            frame++;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour mb in running())
                if (!mb.started && !mb.destroyed) { mb.started = true; send(mb, "Start"); }
            foreach (MonoBehaviour mb in running())
                if (mb.started && !mb.destroyed) send(mb, "Update");
            foreach (Coroutine c in routines.ToArray())
                if (routines.Contains(c) && frame >= c.resumeFrame && now >= c.resumeAt - 1e-6 && !c.advance())
                    routines.Remove(c);
            DG.Tweening.ShortcutExtensions.update(Time.deltaTime);
            pressedKey = KeyCode.None;
            if (pendingScene >= 0)
            {
                int number = pendingScene;
                pendingScene = -1;
                LoadScene(number);
            }
        }

        /// <summary>Presses a key for one frame.</summary>
        public static void Press(KeyCode key)
        {
            pressedKey = key;
            Step();
        }

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name) => objects.Find(go => go.name == name && go.activeInHierarchy);

        /// <summary>
        /// Taps the first active object of that name that takes taps (an image with raycasts off
        /// does not): its click handlers, then its enabled button. False when there is none.
        /// </summary>
        public static bool Tap(string name)
        {
            GameObject go = objects.Find(o => o.name == name && o.activeInHierarchy && o.GetComponent<UI.Image>()?.raycastTarget != false
                && (o.GetComponent<EventSystems.IPointerClickHandler>() != null || o.GetComponent<UI.Button>() != null));
            if (go == null) return false;
            foreach (Component c in go.components.ToArray())
                if (c is EventSystems.IPointerClickHandler handler) handler.OnPointerClick(new EventSystems.PointerEventData());
            UI.Button button = go.GetComponent<UI.Button>();
            if (button != null && button.enabled) button.onClick.Invoke();
            return true;
        }

        /// <summary>The active objects, indented under their parents, with their texts and pictures.</summary>
        public static string Describe()
        {
            var text = new System.Text.StringBuilder();
            foreach (GameObject go in objects)
            {
                if (go.transform.parent != null || !go.activeSelf) continue;
                describe(go, 0, text);
            }
            return text.ToString();
        }

        static void describe(GameObject go, int depth, System.Text.StringBuilder text)
        {
            text.Append(new string(' ', depth * 2)).Append(go.name);
            UI.Text label = go.GetComponent<UI.Text>();
            if (label != null && label.enabled) text.Append(" \"").Append(label.text).Append('"');
            UI.Image image = go.GetComponent<UI.Image>();
            if (image != null && image.enabled && image.sprite != null) text.Append(" [").Append(image.sprite.name).Append(']');
            text.AppendLine();
            foreach (Transform child in go.transform.children)
                if (child.gameObject.activeSelf) describe(child.gameObject, depth + 1, text);
        }

        static List<MonoBehaviour> running()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour mb && mb.enabled) list.Add(mb);
            return list;
        }

        internal static void attach(GameObject go, Component c)
        {
            c.gameObject = go;
            go.components.Add(c);
            // Awake is sent even when the object is inactive; Unity waits until the object is
            // first active.
            if (c is MonoBehaviour mb) send(mb, "Awake");
        }

        internal static GameObject clone(GameObject original, Transform parent)
        {
            GameObject go = new GameObject(original.name);
            go.SetActive(original.activeSelf);
            go.transform.position = original.transform.position;
            go.transform.localScale = original.transform.localScale;
            go.transform.SetParent(parent);
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                Component copy = c.copy();
                if (copy is MonoBehaviour mb) mb.started = false;
                attach(go, copy);
            }
            foreach (Transform child in original.transform.children.ToArray()) clone(child.gameObject, go.transform);
            return go;
        }

        internal static void destroy(GameObject go)
        {
            if (go.destroyed) return;
            go.destroyed = true;
            foreach (Transform child in go.transform.children.ToArray()) destroy(child.gameObject);
            go.transform.SetParent(null);
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) send(mb, "OnDestroy");
            }
            routines.RemoveAll(r => r.owner.destroyed);
            DG.Tweening.ShortcutExtensions.tweens.RemoveAll(t => t.target.destroyed);
        }

        // The scripts' messages are private; the most derived class that declares one answers it.
        static void send(MonoBehaviour mb, string message)
        {
            if (!messages.TryGetValue((mb.GetType(), message), out MethodInfo method))
            {
                for (Type t = mb.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(mb.GetType(), message)] = method;
            }
            try
            {
                method?.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
