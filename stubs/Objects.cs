// Stand-in for the Unity engine (UnityEngine): objects, components, scripts and messages.
// Only the members that src/ and the example call, doing what the scripts rely on.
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

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Host.Copy(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.WakeTree(copy);
            return copy;
        }

        /// <summary>
        /// Destroy only marks the object, and a marked GameObject is removed in the sweep after the
        /// frame or scene load. A destroyed component stays attached here and keeps getting Update,
        /// whereas Unity removes it. This stub never calls OnDisable or OnDestroy, which Unity
        /// calls on destroyed scripts.
        /// </summary>
        public static void Destroy(Object obj) => Host.Destroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            Host.Kept.Add(go.transform.root.gameObject);
        }

        public static Object[] FindObjectsOfType(Type type) =>
            Host.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.Components).Where(type.IsInstanceOfType).ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Host.Live.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            // Turning an object off here only stops the coroutines on it and its active children.
            // Unity also calls OnDisable on its scripts, which this stub never does.
            if (was != activeInHierarchy) Host.ActiveChanged(this);
        }

        public T GetComponent<T>() where T : class => Components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = (T)Attach(new T());
            if (activeInHierarchy) Host.Wake(component);
            return component;
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        /// <summary>Calls the named method on every script here; a method without parameters gets no value.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour script in Components.OfType<MonoBehaviour>().ToList())
                received |= Host.Call(script, methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        /// <summary>
        /// A name containing a slash is matched whole here, while Unity reads it as a path through
        /// parent objects.
        /// </summary>
        public static GameObject Find(string name) => Host.Live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.Live.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken, Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { Owner = this, Routine = routine };
            Host.Step(coroutine);
            return coroutine;
        }

        public void StopAllCoroutines() => Host.Routines.RemoveAll(c => c.Owner == this);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.Invokes.Add(new Invocation { Owner = this, Method = methodName, Due = Time.time + time, Rate = repeatRate });
    }

    public class Coroutine
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Routine;
        internal float ResumeAt;
        internal int SteppedIn;
    }

    public class WaitForSeconds
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    internal class Invocation
    {
        internal MonoBehaviour Owner;
        internal string Method;
        internal float Due, Rate;
    }

    /// <summary>
    /// Host side, not Unity API: registers scene builders, runs frames, holds keys and tilt.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
        internal static readonly List<Coroutine> Routines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        static readonly HashSet<Object> Doomed = new HashSet<Object>();
        static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        static readonly HashSet<(Collider, Collider)> Touching = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<string> Keys = new HashSet<string>();
        internal static int? PendingScene;
        static bool loading;
        static int FrameCount;

        public static void RegisterScene(int index, Action build) => Scenes[index] = build;
        public static void HoldKey(string key, bool down) { if (down) Keys.Add(key); else Keys.Remove(key); }
        public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;

        /// <summary>A button's click: METHOD goes to every script on the object, SCRIPT.METHOD to that script alone; false when it has no such script.</summary>
        public static bool Tap(GameObject target, string method, object value = null)
        {
            int dot = method.IndexOf('.');
            if (dot < 0) { target.SendMessage(method, value); return true; }
            MonoBehaviour script = target.Components.OfType<MonoBehaviour>().FirstOrDefault(s => s.GetType().Name == method.Substring(0, dot));
            if (script == null) return false;
            if (!Call(script, method.Substring(dot + 1), value)) Debug.Log("SendMessage " + method + " has no receiver! (" + target.name + ")");
            return true;
        }

        /// <summary>Destroys everything, kept objects too, and sets time and input back.</summary>
        public static void Reset()
        {
            Live.Clear(); Kept.Clear(); Routines.Clear(); Invokes.Clear(); Doomed.Clear(); Touching.Clear(); Keys.Clear();
            PendingScene = null;
            Input.acceleration = Vector3.zero;
            Time.timeScale = 1;
            Time.time = 0;
        }

        /// <summary>Builds a registered scene at once: objects not kept go, the scene is built, then woken.</summary>
        public static void LoadScene(int index)
        {
            PendingScene = null;
            foreach (GameObject go in Live.Where(g => !Kept.Contains(g.transform.root.gameObject)).ToList()) Remove(go);
            loading = true;
            try { Scenes[index](); }
            finally { loading = false; }
            foreach (GameObject go in Live.ToList())
                if (!Kept.Contains(go.transform.root.gameObject) && go.transform.parent == null) WakeTree(go);
            Sweep();
        }

        /// <summary>One frame: Start, Update, coroutines and invokes, triggers and particle hits, then destroys.</summary>
        public static void Frame()
        {
            if (PendingScene.HasValue) LoadScene(PendingScene.Value);
            FrameCount++;
            // Time moves by a fixed step of timeScale divided by targetFrameRate each frame, not
            // by real elapsed time as in Unity.
            Time.time += Time.timeScale / Application.targetFrameRate;
            var scripts = Live.Where(g => g.activeInHierarchy).SelectMany(g => g.Components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour s in scripts)
                if (!s.Started && Runs(s)) { s.Started = true; Call(s, "Start", null); }
            foreach (MonoBehaviour s in scripts)
                if (Runs(s)) Call(s, "Update", null);
            foreach (Coroutine c in Routines.ToList())
                if (Routines.Contains(c) && c.SteppedIn < FrameCount && Time.time >= c.ResumeAt) { Routines.Remove(c); Step(c); }
            foreach (Invocation i in Invokes.ToList())
                if (Time.time >= i.Due && !Doomed.Contains(i.Owner.gameObject)) { i.Due += i.Rate; Call(i.Owner, i.Method, null); }
            Physics();
            Sweep();
        }

        static bool Runs(MonoBehaviour s) => s.enabled && s.gameObject.activeInHierarchy && !Doomed.Contains(s.gameObject);

        internal static void Step(Coroutine c)
        {
            object current;
            try
            {
                if (!c.Routine.MoveNext()) return;
                current = c.Routine.Current;
            }
            catch (Exception e) { Report(e); return; }
            c.SteppedIn = FrameCount;
            // Any yielded value other than WaitForSeconds resumes on the next frame. Unity waits
            // for a yielded Coroutine to finish first, which this stub does not.
            c.ResumeAt = Time.time + (current is WaitForSeconds w ? w.Seconds : 0);
            Routines.Add(c);
        }

        static readonly Dictionary<(Type, string), MethodInfo> Methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            if (Methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return Methods[(type, name)] = found;
        }

        /// <summary>Calls a script's method by name, converting the value to its parameter; false when it has none.</summary>
        internal static bool Call(MonoBehaviour script, string name, object value)
        {
            MethodInfo method = Find(script.GetType(), name);
            if (method == null) return false;
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null
                : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
            try { method.Invoke(script, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static void Report(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());

        internal static void Wake(Component component)
        {
            if (loading || !(component is MonoBehaviour script) || Doomed.Contains(component.gameObject)) return;
            if (!script.Awoken) { script.Awoken = true; Call(script, "Awake", null); }
            if (script.enabled && script.gameObject.activeInHierarchy) Call(script, "OnEnable", null);
        }

        /// <summary>Awake and OnEnable for an object that became active, and for its active children.</summary>
        internal static void WakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.Components.ToList()) Wake(c);
            foreach (Transform child in go.transform.Children.ToList()) WakeTree(child.gameObject);
        }

        internal static void ActiveChanged(GameObject go)
        {
            if (go.activeInHierarchy) WakeTree(go);
            else Sleep(go);
        }

        static void Sleep(GameObject go)
        {
            Routines.RemoveAll(c => c.Owner.gameObject == go);
            foreach (Transform child in go.transform.Children) if (child.gameObject.activeSelf) Sleep(child.gameObject);
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            Doomed.Add(obj);
        }

        static void Sweep()
        {
            foreach (Object obj in Doomed.ToList())
            {
                if (obj is GameObject go) { go.transform.SetParent(null); Remove(go); }
            }
            Doomed.Clear();
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.Children.ToList()) Remove(child.gameObject);
            Live.Remove(go);
            Kept.Remove(go);
            Routines.RemoveAll(c => c.Owner.gameObject == go);
            Invokes.RemoveAll(i => i.Owner.gameObject == go);
        }

        /// <summary>Copies an object with its children and scripts; links inside the copy point into the copy.</summary>
        internal static GameObject Copy(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(original, null, map);
            copy.name = original.name + "(Clone)";
            // Unity's Instantiate copies only serialized fields. Here every instance field
            // declared below MonoBehaviour or Component is copied, including private and
            // non-serialized ones.
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
                foreach (FieldInfo field in Fields(pair.Key.GetType()))
                    field.SetValue(pair.Value, Relink(field.GetValue(pair.Key), map));
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Component c in original.Components.Where(c => !(c is Transform)))
            {
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
                if (c is Behaviour b) ((Behaviour)map[c]).enabled = b.enabled;
            }
            foreach (Transform child in original.transform.Children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != typeof(Component) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        static object Relink(object value, Dictionary<Object, Object> map)
        {
            if (value is Object obj) return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Relink(copy.GetValue(i), map), i);
                return copy;
            }
            // A List or other collection field passes through as the same instance, so the
            // original and the copy share it, and its elements still point at the original's
            // objects. Unity gives the copy its own serialized list with remapped references.
            return value;
        }

        /// <summary>Colliders that start to overlap get OnTriggerEnter; a playing spray hits what lies on its line.</summary>
        static void Physics()
        {
            var colliders = Live.Where(g => g.activeInHierarchy).SelectMany(g => g.Components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Any two overlapping colliders on different objects raise OnTriggerEnter
                    // here. Unity also needs a trigger collider and a Rigidbody on one side, and
                    // this stub sends no OnTriggerStay or OnTriggerExit.
                    if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (Touching.Contains((a, b))) continue;
                    Notify(a.gameObject, "OnTriggerEnter", b);
                    Notify(b.gameObject, "OnTriggerEnter", a);
                }
            Touching.Clear();
            Touching.UnionWith(now);
            foreach (ParticleSystem spray in Live.Where(g => g.activeInHierarchy).SelectMany(g => g.Components.OfType<ParticleSystem>()).Where(p => p.isPlaying).ToList())
            {
                Vector3 from = spray.transform.position;
                Vector3 to = from + spray.transform.forward * (spray.startLifetime * spray.startSpeed);
                foreach (Collider c in colliders)
                    if (c.gameObject != spray.gameObject && c.gameObject.activeInHierarchy && c.Crosses(from, to))
                        Notify(spray.gameObject, "OnParticleCollision", c.gameObject);
            }
        }

        static void Notify(GameObject go, string method, object other)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour s in go.Components.OfType<MonoBehaviour>().ToList()) Call(s, method, other);
        }
    }
}
