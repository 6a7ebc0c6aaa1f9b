// Stand-in for the Unity engine's player loop: the host's side of the engine stand-in. A host (the
// console player in example/, or a test) registers the scenes in build order as a name and a method
// that builds them, makes prefabs, loads a scene and runs frames of a fixed 1/50 s. Each frame runs
// Awake, Start and Update on the scripts as the engine does, then the due invokes and coroutines,
// then the destroys and the scene load asked for during the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double FrameTime = 0.02;
        public static bool Quitting;
        internal static double time;
        internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        static readonly List<GameObject> objects = new List<GameObject>(); // scene objects
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<(Type, string, int, bool), MethodInfo> methods = new Dictionary<(Type, string, int, bool), MethodInfo>();
        static HashSet<KeyCode> keysReleased = new HashSet<KeyCode>();
        static int building, scene = -1, sceneToLoad = -1;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator coroutine;
            public string method;
            public float rate;
            public double due;
        }

        // Starts again with no objects, scenes, time or keys.
        public static void Reset()
        {
            objects.Clear(); behaviours.Clear(); toAwake.Clear(); toDestroy.Clear(); routines.Clear(); scenes.Clear();
            keysUp.Clear(); keysReleased.Clear();
            time = 0;
            scene = sceneToLoad = -1;
            Quitting = false;
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        public static string SceneName { get { return scene < 0 ? "" : scenes[scene].Key; } }
        public static int SceneIndex { get { return scene; } }
        public static int SceneIndexOf(string name) { return scenes.FindIndex(s => s.Key == name); }

        public static void Load(int index)
        {
            if (index < 0 || index >= scenes.Count) Console.WriteLine("Scene " + index + " is not in the build");
            else sceneToLoad = index;
        }

        // Builds objects as a scene does: their scripts wake once all of them are in place.
        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building > 0) return;
            MonoBehaviour[] waking = toAwake.ToArray();
            toAwake.Clear();
            foreach (MonoBehaviour b in waking)
                if (!b.gameObject.asset && b.gameObject.activeInHierarchy) Awaken(b);
        }

        // Makes an object and its children a prefab: an asset outside every scene.
        public static GameObject Prefab(GameObject root)
        {
            foreach (GameObject g in Tree(root)) g.asset = true;
            objects.RemoveAll(g => g.asset);
            behaviours.RemoveAll(b => b.gameObject.asset);
            return root;
        }

        // The active, undestroyed scene objects, in the order they were made.
        public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && g.activeInHierarchy); }

        public static void ReleaseKey(KeyCode key) { keysReleased.Add(key); }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quitting; i--) Frame();
        }

        public static void Frame()
        {
            EndFrame();
            keysUp = keysReleased;
            keysReleased = new HashSet<KeyCode>();
            time += FrameTime * Time.timeScale;
            for (int i = 0; i < behaviours.Count; i++)
                if (!behaviours[i].started && Runs(behaviours[i]))
                {
                    behaviours[i].started = true;
                    Call(behaviours[i], "Start", false);
                }
            for (int i = 0, n = behaviours.Count; i < n; i++)
                if (behaviours[i].started && Runs(behaviours[i])) Call(behaviours[i], "Update", false);
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r) || time < r.due - 1e-9) continue;
                if (r.coroutine != null) Step(r);
                else
                {
                    Call(r.owner, r.method, false);
                    r.due += r.rate;
                }
            }
            EndFrame();
            keysUp.Clear();
        }

        // What the end of a frame does: the asked-for destroys, then the asked-for scene load.
        public static void EndFrame()
        {
            foreach (Object o in toDestroy.ToArray())
            {
                if (o is GameObject g)
                {
                    g.transform.parent?.children.Remove(g.transform);
                    foreach (GameObject d in Tree(g)) objects.Remove(d);
                }
                else ((Component)o).gameObject.components.Remove((Component)o);
            }
            toDestroy.Clear();
            behaviours.RemoveAll(b => b.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
            if (sceneToLoad < 0) return;
            int index = sceneToLoad;
            sceneToLoad = -1;
            foreach (GameObject g in objects.Where(g => !g.kept && g.transform.parent == null).ToArray()) Destroy(g);
            EndFrame();
            scene = index;
            Console.WriteLine("Scene " + SceneName + " loaded");
            Build(scenes[index].Value);
        }

        // Calls a script's method by name with these arguments, as an engine message or a button does.
        // An exception is printed and the caller goes on. False when there is no such method.
        public static bool Call(object target, string name, bool publicOnly, params object[] args)
        {
            MethodInfo m = Method(target.GetType(), name, args.Length, publicOnly);
            if (m == null) return false;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(target, name, e.InnerException); }
            return true;
        }

        // Sends an engine message to every script on the object; false when none has it.
        public static bool Send(GameObject target, string message, params object[] args)
        {
            if (message == "OnDrawGizmos") Gizmos.matrix = Matrix4x4.identity;
            return CallAll(target, message, false, args);
        }

        // Calls a public method on every script of the object as a UI button's click does, then ends the
        // click's frame; false when none has it.
        public static bool Click(GameObject target, string method)
        {
            bool found = CallAll(target, method, true);
            EndFrame();
            return found;
        }

        static bool CallAll(GameObject target, string name, bool publicOnly, params object[] args)
        {
            bool found = false;
            foreach (Component c in target.components.ToArray()) found |= Call(c, name, publicOnly, args);
            return found;
        }

        internal static MethodInfo Method(Type type, string name, int parameters, bool publicOnly)
        {
            if (!methods.TryGetValue((type, name, parameters, publicOnly), out MethodInfo m))
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | (publicOnly ? 0 : BindingFlags.NonPublic);
                methods[(type, name, parameters, publicOnly)] = m = type.GetMethods(flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
            }
            return m;
        }

        static void Report(object target, string name, Exception e)
        {
            Console.WriteLine(e.GetType().Name + " in " + target.GetType().Name + "." + name + ": " + e.Message);
        }

        static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

        static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        static void Awaken(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake", false);
        }

        internal static void Created(GameObject g) { objects.Add(g); }

        internal static void Added(MonoBehaviour b)
        {
            if (b.gameObject.asset) return;
            behaviours.Add(b);
            if (building > 0) toAwake.Add(b);
            else if (b.gameObject.activeInHierarchy) Awaken(b);
        }

        internal static void Activated(GameObject g)
        {
            if (building > 0 || g.asset) return;
            foreach (GameObject d in Tree(g).Where(d => d.activeInHierarchy))
                foreach (MonoBehaviour b in d.components.OfType<MonoBehaviour>().ToArray()) Awaken(b);
        }

        internal static void Destroy(Object o)
        {
            if (o == null || o.destroyed) return;
            toDestroy.Add(o);
            if (o is GameObject g)
                foreach (GameObject d in Tree(g))
                {
                    d.destroyed = true;
                    foreach (Component c in d.components) c.destroyed = true;
                }
            else o.destroyed = true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator coroutine)
        {
            Routine r = new Routine { owner = owner, coroutine = coroutine };
            routines.Add(r);
            Step(r);
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate)
        {
            routines.Add(new Routine { owner = owner, method = method, rate = rate, due = time + delay });
        }

        // Runs a coroutine to its next yield; it stops with its object's deactivation.
        static void Step(Routine r)
        {
            bool more = false;
            try { more = r.owner.gameObject.activeInHierarchy && r.coroutine.MoveNext(); }
            catch (Exception e) { Report(r.owner, "coroutine", e); }
            if (!more) routines.Remove(r);
            else r.due = time + (r.coroutine.Current is WaitForSeconds w ? w.seconds : 1e-6);
        }

        // Instantiate: copies an object with its children and scripts into the loaded scene. Public
        // fields are copied; arrays and lists are copied, and a reference to an object or component
        // inside the copied hierarchy points to the copy's counterpart.
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = null;
            Build(() =>
            {
                copy = CopyTree(original, null, map);
                foreach (KeyValuePair<object, object> p in map.ToArray())
                    if (p.Key is Component c && !(c is Transform))
                        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                            f.SetValue(p.Value, Map(f.GetValue(c), map));
            });
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject g = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
            g.transform.parent = parent;
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            map[source] = g;
            map[source.transform] = g.transform;
            foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                Component d = (Component)Activator.CreateInstance(c.GetType());
                map[c] = d;
                g.Attach(d);
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static object Map(object value, Dictionary<object, object> map)
        {
            if (value is Object && map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Map(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Map(item, map));
                return copy;
            }
            return value;
        }
    }
}
