// Stand-in for the Unity engine's UnityEngine namespace: the objects, components, maths, time,
// input and physics queries that the game's scripts call, plus Engine, which plays the engine's
// frame loop for the host. No rendering, no real physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destruction happens at once and marks the object and all its children, so it equals null
        /// in the same frame; Unity waits until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static void Destroy(Object obj, float t) => Engine.After(t, () => Engine.Destroy(obj));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)(Object)Engine.Instantiate(original as GameObject, position, rotation);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform => (Transform)components[0];
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.Register(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && inScene) Engine.AwakeTree(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<T>() is T c) return c;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (inScene && !Engine.loading && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        /// <summary>
        /// Matches the whole name of an active object; Unity also accepts a slash-separated path.
        /// </summary>
        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.After(time, () => Engine.Send(this, methodName), (this, methodName));
        public void CancelInvoke(string methodName) => Engine.Cancel((this, methodName));

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
            return new Coroutine();
        }
    }

    public class Coroutine { }
    public class YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        /// <summary>
        /// A plain field holding the world position: moving a parent leaves its children where they
        /// are, unlike Unity, where they move with it.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 0 ? this / magnitude : zero;
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            return 2 * Vector3.Dot(u, v) * u + (q.w * q.w - Vector3.Dot(u, u)) * v + 2 * q.w * Vector3.Cross(u, v);
        }

        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = forward.normalized, r = Vector3.Cross(Vector3.up, f).normalized;
            if (r.magnitude == 0) r = new Vector3(1, 0, 0);
            Vector3 u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = (float)Math.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp(t, 0, 1);
            float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
            Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public override string ToString() => this.Equals(white) ? "white" : this.Equals(red) ? "red" : this.Equals(green) ? "green" : $"RGBA({r}, {g}, {b}, {a})";
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { R, Escape }

    public static class Input
    {
        internal static KeyCode? held, released;
        internal static bool mouseDown;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only one key can be held at a time, and only for one frame; Unity tracks every key
        /// separately.
        /// </summary>
        public static bool GetKey(KeyCode key) => held == key;
        public static bool GetKeyUp(KeyCode key) => released == key;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    public static class QualitySettings
    {
        internal static int level;
        public static void SetQualityLevel(int index) => level = index;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public void Play() => Console.WriteLine("Sound: " + gameObject.name + (mute || AudioListener.volume == 0 ? " (silent)" : ""));
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => Console.WriteLine("Animation: " + gameObject.name + " " + name);
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class PhysicMaterial : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
        /// <summary>
        /// Both names reach one field, so changing a material's colour through either affects every
        /// renderer that shares it; Unity's material getter gives the renderer its own copy first.
        /// </summary>
        public Material sharedMaterial { get => material; set => material = value; }
    }

    public class TrailRenderer : Renderer
    {
        public void Clear() { }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The screen is fixed at 800 by 480; Unity reports the camera's real pixel size.
        /// </summary>
        public const int pixelWidth = 800, pixelHeight = 480;
        public float fieldOfView = 60;
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            Vector3 local = new Vector3((pos.x / pixelWidth * 2 - 1) * tan * pixelWidth / pixelHeight, (pos.y / pixelHeight * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Transform transform => collider.transform;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public PhysicMaterial material;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue;
            // Only sphere colliders are tested; Unity's Raycast tests every collider shape.
            foreach (SphereCollider s in Engine.Active().Select(g => g.GetComponent<SphereCollider>()).Where(s => s != null))
            {
                Vector3 toCentre = s.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float miss = Vector3.Dot(toCentre, toCentre) - along * along;
                if (miss > s.radius * s.radius) continue;
                float d = along - (float)Math.Sqrt(s.radius * s.radius - miss);
                if (d < 0 || d >= best) continue;
                best = d;
                hit = new RaycastHit { collider = s, point = ray.origin + ray.direction * d };
            }
            return hit.collider != null;
        }
    }

    public enum ForceMode { Force, Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
            => velocity += force / mass * (mode == ForceMode.Force ? Engine.FixedStep : 1);
        /// <summary>
        /// The position is ignored, so no spin results, where Unity also adds a torque about the
        /// centre of mass.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
    }

    public static class PlayerPrefs
    {
        /// <summary>The file the values are kept in; none keeps them in memory only.</summary>
        public static string path;
        /// <summary>
        /// Only ints are kept, and each SetInt and DeleteAll rewrites the whole file at once; Unity
        /// holds changes until the application quits or PlayerPrefs.Save is called.
        /// </summary>
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (path != null && System.IO.File.Exists(path))
                        foreach (string[] kv in System.IO.File.ReadAllLines(path).Select(l => l.Split('=')))
                            values[kv[0]] = int.Parse(kv[1]);
                }
                return values;
            }
        }

        private static void Save()
        {
            if (path != null) System.IO.File.WriteAllLines(path, Values.Select(kv => kv.Key + "=" + kv.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    /// <summary>
    /// Not part of Unity: the engine's own loop, which the host drives. It keeps the loaded scene,
    /// sends the script messages, runs Invoke timers and coroutines, and loads scenes.
    /// </summary>
    public static class Engine
    {
        public const float FixedStep = 0.02f, FrameStep = 0.02f;
        public static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
        public static bool quit;
        internal static bool loading;
        private static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<(float time, Action action, object invoke)> timers = new List<(float, Action, object)>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine)> waitingFrame = new List<(MonoBehaviour, IEnumerator)>(), waitingFixed = new List<(MonoBehaviour, IEnumerator)>();
        private static float time, fixedTime;
        private static int? pendingScene;
        public static int sceneIndex { get; private set; }

        internal static void Register(GameObject g)
        {
            g.inScene = true;
            scene.Add(g);
        }

        internal static IEnumerable<GameObject> Active() => scene.Where(g => !g.destroyed && g.activeInHierarchy).ToList();

        /// <summary>Takes an object and its children out of the scene, as an asset that can be instantiated.</summary>
        public static T Prefab<T>(T g) where T : GameObject
        {
            foreach (Transform t in Tree(g.transform)) { scene.Remove(t.gameObject); t.gameObject.inScene = false; }
            return g;
        }

        private static IEnumerable<Transform> Tree(Transform t) => new[] { t }.Concat(t.children.SelectMany(Tree));

        public static IEnumerable<GameObject> Roots() => scene.Where(g => !g.destroyed && g.transform.parent == null).ToList();

        internal static void Destroy(Object obj)
        {
            // A component passed here destroys its whole object and subtree; Unity's Destroy on a
            // component removes only that component.
            GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
            if (g == null) return;
            foreach (Transform t in Tree(g.transform))
            {
                t.gameObject.destroyed = true;
                t.gameObject.components.ForEach(c => c.destroyed = true);
            }
        }

        internal static void After(float seconds, Action action, object invoke = null) => timers.Add((time + seconds, action, invoke));
        internal static void Cancel(object invoke) => timers.RemoveAll(t => invoke.Equals(t.invoke));

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, map);
            foreach (var pair in map)
                for (Type type = pair.Key.GetType(); type != typeof(object); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!new[] { "<gameObject>k__BackingField", "components", "inScene", "children", "parentTransform" }.Contains(f.Name))
                            f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
            foreach (var pair in map)
                if (pair.Value is MonoBehaviour m) m.awoken = m.started = false;
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            AwakeTree(copy);
            return copy;
        }

        private static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name);
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Skip(1))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object n) ? n : o;
            if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        internal static void AwakeTree(GameObject g)
        {
            if (loading || !g.activeInHierarchy) return;
            foreach (Transform t in Tree(g.transform).ToList())
                if (t.gameObject.activeInHierarchy)
                    foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Awake(m);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour m && !m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake");
            }
        }

        /// <summary>Calls a message on a script, private methods too; a missing method is ignored.</summary>
        public static void Send(Component target, string message, params object[] args)
        {
            if (target.destroyed) return;
            // Parameters must match the argument types exactly, so an OnCollisionEnter declared
            // without its Collision parameter is never called; Unity calls such a message either
            // way.
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
            if (method == null) return;
            if (method.Invoke(target, args) is IEnumerator routine && target is MonoBehaviour m) Step(m, routine);
        }

        /// <summary>Sends a message to every script on an object.</summary>
        public static void SendAll(GameObject g, string message, params object[] args)
        {
            foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList()) Send(m, message, args);
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner.destroyed || !routine.MoveNext()) return;
            switch (routine.Current)
            {
                case WaitForSeconds w: After(w.seconds, () => Step(owner, routine)); break;
                case WaitForFixedUpdate _: waitingFixed.Add((owner, routine)); break;
                // Any other yielded value waits one frame, including a Coroutine from
                // StartCoroutine, which Unity would wait on until it finishes.
                default: waitingFrame.Add((owner, routine)); break;
            }
        }

        private static IEnumerable<MonoBehaviour> Scripts() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToList();

        private static void StartPending()
        {
            foreach (MonoBehaviour m in Scripts().Where(m => !m.started))
            {
                m.started = true;
                Send(m, "Start");
            }
        }

        private static void Resume(List<(MonoBehaviour owner, IEnumerator routine)> waiting)
        {
            var now = waiting.ToList();
            waiting.Clear();
            now.ForEach(w => Step(w.owner, w.routine));
        }

        /// <summary>Asks for a scene by name or build index; it is loaded at the end of the frame.</summary>
        public static void RequestLoad(int index) => pendingScene = index;
        public static void RequestLoad(string name)
        {
            int index = buildList.FindIndex(s => s.name == name);
            if (index < 0) Console.WriteLine("Scene '" + name + "' is not in the build");
            else pendingScene = index;
        }

        public static void Load(int index)
        {
            scene.ForEach(g => g.destroyed = true);
            scene.Clear();
            timers.Clear();
            waitingFrame.Clear();
            waitingFixed.Clear();
            sceneIndex = index;
            loading = true;
            buildList[index].build();
            loading = false;
            foreach (GameObject g in scene.ToList()) AwakeTree(g);
        }

        /// <summary>One frame: fixed steps for the scaled time that passed, then Update, coroutines and timers.</summary>
        public static void Frame()
        {
            StartPending();
            float delta = FrameStep * Time.timeScale;
            for (fixedTime += delta; fixedTime >= FixedStep - 1e-6f; fixedTime -= FixedStep)
            {
                Time.deltaTime = FixedStep;
                foreach (MonoBehaviour m in Scripts()) Send(m, "FixedUpdate");
                foreach (Rigidbody body in Active().Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null))
                    body.transform.position += body.velocity * FixedStep;
                Resume(waitingFixed);
                StartPending();
            }
            Time.deltaTime = delta;
            foreach (MonoBehaviour m in Scripts()) Send(m, "Update");
            Resume(waitingFrame);
            time += delta;
            foreach (var timer in timers.Where(t => t.time <= time + 1e-6f).OrderBy(t => t.time).ToList())
            {
                // A timer that an earlier one in this frame cancelled is no longer in the list.
                if (timers.Remove(timer)) timer.action();
            }
            scene.RemoveAll(g => g.destroyed);
            Input.mouseDown = false;
            Input.released = Input.held;
            Input.held = null;
            if (pendingScene is int next)
            {
                pendingScene = null;
                Load(next);
            }
        }

        public static void Press(KeyCode key) => Input.held = key;
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouseDown = true;
        }
    }
}
