// Stand-in for the Unity engine (UnityEngine): the objects, components, transforms, maths, time,
// prefs, sound, terrain, gizmos and the few engine services that the scripts call. There is no
// renderer, physics or sound output: what would be seen or heard is printed. The host's side (the
// frame loop, the scenes, prefabs and messages) is Engine, in Engine.cs beside this file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Only this conversion treats a destroyed object as gone. == and != are not overloaded
        /// here, so a destroyed object still compares unequal to null, unlike Unity, where it
        /// compares equal.
        /// </summary>
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static GameObject Instantiate(GameObject original) { return Engine.Clone(original); }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Clone(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
        }

        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool active = true, kept, asset;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.Created(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Engine.Activated(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T found) return found;
            return null;
        }

        public T[] GetComponents<T>() where T : class { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Engine.Added(b);
        }

        /// <summary>
        /// Only the whole name is matched here; Unity also reads a name containing '/' as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }
        /// <summary>
        /// Any string is accepted as a tag here, so a tag that is not defined gives null, unlike
        /// Unity, which throws for a tag that is not defined in the project.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, (IEnumerator)Engine.Method(GetType(), methodName, 0, false).Invoke(this, null));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.InvokeRepeating(this, methodName, time, repeatRate);
        }
    }

    public sealed class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            // World position and rotation are kept, but world scale is not, because localScale is
            // left as it is. Unity's parent setter also adjusts the local scale to keep the world
            // scale.
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return parent == null ? local : parent.localToWorldMatrix * local;
            }
        }

        Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parent == null ? inParent : parent.TransformPoint(inParent);
        }

        Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = parent == null ? p : parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (length == 0) return;
            rotation = Quaternion.Euler(-(float)(Math.Asin(d.y / length) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Mathf.Clamp01(t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees, applied as the engine does: around z, then x, then y.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public Vector3 eulerAngles
        {
            get
            {
                double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double ex = Math.Asin(Math.Max(-1, Math.Min(1, -m12)));
                return new Vector3(Degrees(ex), Degrees(Math.Atan2(m02, m22)), Degrees(Math.Atan2(m10, m11)));
            }
        }

        static float Degrees(double radians)
        {
            double d = radians * 180 / Math.PI;
            return (float)(d < 0 ? d + 360 : d);
        }

        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
            double wa = 1 - t, wb = t;
            if (dot < 0.9995)
            {
                double angle = Math.Acos(dot), sin = Math.Sin(angle);
                wa = Math.Sin((1 - t) * angle) / sin;
                wb = Math.Sin(t * angle) / sin;
            }
            Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
        }
    }

    public struct Matrix4x4
    {
        /// <summary>
        /// default(Matrix4x4) has a null array here, so any use of it throws, unlike Unity, whose
        /// default matrix is all zeros. Build one with TRS or identity.
        /// </summary>
        float[] m; // row-major, 4 x 4

        public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); } }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 cx = q * new Vector3(s.x, 0, 0), cy = q * new Vector3(0, s.y, 0), cz = q * new Vector3(0, 0, s.z);
            return new Matrix4x4 { m = new[] { cx.x, cy.x, cz.x, pos.x, cx.y, cy.y, cz.y, pos.y, cx.z, cy.z, cz.z, pos.z, 0, 0, 0, 1 } };
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            float[] r = new float[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a.m[i * 4 + k] * b.m[k * 4 + j];
            return new Matrix4x4 { m = r };
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(m[0] * p.x + m[1] * p.y + m[2] * p.z + m[3], m[4] * p.x + m[5] * p.y + m[6] * p.z + m[7], m[8] * p.x + m[9] * p.y + m[10] * p.z + m[11]);
        }

        public Vector3 lossyScale
        {
            get
            {
                float[] a = m;
                Func<int, float> column = c => (float)Math.Sqrt(a[c] * a[c] + a[4 + c] * a[4 + c] + a[8 + c] * a[8 + c]);
                return new Vector3(column(0), column(1), column(2));
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color green { get { return new Color(0, 1, 0, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return (float)(Engine.FrameTime * timeScale); } }
        public static float time { get { return (float)Engine.time; } }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Saved values, kept in a plain text file in the working folder (a line a key: type, key, value).
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> store;

        static Dictionary<string, object> Store
        {
            get
            {
                if (store != null) return store;
                store = new Dictionary<string, object>();
                if (File.Exists(FileName))
                    foreach (string[] f in File.ReadAllLines(FileName).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                        store[f[1]] = f[0] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture) : (object)float.Parse(f[2], CultureInfo.InvariantCulture);
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return Store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { Store[key] = value; }
        public static void SetFloat(string key, float value) { Store[key] = value; }
        public static bool HasKey(string key) { return Store.ContainsKey(key); }
        public static void DeleteAll() { store = new Dictionary<string, object>(); }

        // Every saved key with its value, for the host to list.
        public static IEnumerable<KeyValuePair<string, object>> All { get { return Store; } }

        public static void Save()
        {
            File.WriteAllLines(FileName, Store.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}", p.Value is int ? "int" : "float", p.Key, p.Value)));
        }
    }

    public class Material : Object
    {
        public Color color;
        public Texture mainTexture;

        public Material(string name) { this.name = name; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            color = mat.color;
            mainTexture = mat.mainTexture;
        }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float pitch = 1;

        /// <summary>
        /// volumeScale, volume and pitch change nothing here; the clip is only named in the printed
        /// line.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            Console.WriteLine("Sound: " + gameObject.name + " plays " + clip);
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class Collision
    {
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;

        public static Terrain activeTerrain
        {
            get { return Engine.Live().Select(g => g.GetComponent<Terrain>()).FirstOrDefault(t => t != null); }
        }
    }

    public class TerrainData : Object
    {
        public Vector3 size;
        public float[,,] alphamaps; // [z, x, texture layer], set by the host

        public int alphamapWidth { get { return alphamaps.GetLength(1); } }
        public int alphamapHeight { get { return alphamaps.GetLength(0); } }

        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            float[,,] map = new float[height, width, alphamaps.GetLength(2)];
            for (int j = 0; j < height; j++)
                for (int i = 0; i < width; i++)
                    for (int n = 0; n < map.GetLength(2); n++)
                        map[j, i, n] = alphamaps[y + j, x + i, n];
            return map;
        }
    }

    // Prints what the editor's scene view would draw, in world space.
    public static class Gizmos
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color;

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Draw("cube at " + matrix.MultiplyPoint3x4(center) + " size " + Vector3.Scale(matrix.lossyScale, size));
        }

        public static void DrawSphere(Vector3 center, float radius) { Draw("sphere at " + matrix.MultiplyPoint3x4(center) + " radius " + radius); }
        public static void DrawWireSphere(Vector3 center, float radius) { Draw("wire sphere at " + matrix.MultiplyPoint3x4(center) + " radius " + radius); }
        public static void DrawLine(Vector3 from, Vector3 to) { Draw("line " + matrix.MultiplyPoint3x4(from) + " to " + matrix.MultiplyPoint3x4(to)); }

        static void Draw(string what) { Console.WriteLine("Gizmo: " + what + " " + color); }
    }

    public struct LayerMask
    {
        /// <summary>
        /// The layer names are fixed here, whereas Unity takes them from the project's layer
        /// settings.
        /// </summary>
        static readonly string[] Layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Vehicle" };

        public static int NameToLayer(string layerName) { return layerName == "" ? -1 : Array.IndexOf(Layers, layerName); }
    }

    public enum KeyCode
    {
        R = 114,
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) { return Engine.keysUp.Contains(key); }
    }

    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }

        public static void Quit()
        {
            Console.WriteLine("Application quits");
            Engine.Quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public static class Social
    {
        public static ISocialPlatform Active;
        /// <summary>
        /// Active starts null here, so reading localUser before PlayGamesPlatform.Activate or
        /// another assignment throws a NullReferenceException; Unity supplies a default platform
        /// instead.
        /// </summary>
        public static ILocalUser localUser { get { return Active.localUser; } }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}
