// Stand-in for the Unity engine (the host program, which can't run here): only the types and
// members the game calls, each doing the plain thing a caller expects. Scenes are not loaded:
// AddComponent fills a new component's unset public object fields with blank objects, as a
// loaded scene would, and missing art is a blank placeholder named after what was asked.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Time
    {
        static readonly Stopwatch _clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup { get { return (float)_clock.Elapsed.TotalSeconds; } }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Application
    {
        /// <summary>
        /// The device's data folder; the host sets it before the game starts.
        /// </summary>
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "ixnetec");

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        /// <summary>
        /// Unity gives the version string from the player settings; here it is the assembly version
        /// cut to three parts.
        /// </summary>
        public static string version { get { return typeof(Application).Assembly.GetName().Version.ToString(3); } }

        /// <summary>
        /// Only prints the URL; Unity opens it in the browser or a matching app.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    /// <summary>
    /// Keeps its values in a file in Application.persistentDataPath, as a device keeps them
    /// between launches.
    /// </summary>
    public static class PlayerPrefs
    {
        static string _path;
        static Dictionary<string, string> _values;

        static Dictionary<string, string> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (_path != path)
                {
                    _path = path;
                    _values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return _values;
            }
        }

        /// <summary>
        /// Rewrites the whole file on every set, where Unity keeps changes in memory until
        /// PlayerPrefs.Save or quitting.
        /// </summary>
        static void Set(string key, string value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(_path, JsonSerializer.Serialize(_values));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static int GetInt(string key, int defaultValue = 0) { return HasKey(key) ? int.Parse(Values[key]) : defaultValue; }
        public static void SetString(string key, string value) { Set(key, value); }
        public static string GetString(string key, string defaultValue = "") { return HasKey(key) ? Values[key] : defaultValue; }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// With these options public properties are filled too, which Unity's JsonUtility leaves
        /// untouched.
        /// </summary>
        static readonly JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, _options); }
    }

    public static class Resources
    {
        /// <summary>
        /// The game's art isn't here: every asset is a blank placeholder named after its path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            // A path with no asset still gives an object here; Unity's Resources.Load returns null
            // for it.
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = path;
            return asset;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    /// <summary>
    /// == compares references only; Unity's Object overloads it so that a destroyed object equals
    /// null.
    /// </summary>
    public class Object
    {
        public string name;

        public override string ToString() { return name; }

        internal Object Clone() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// A new copy of the object with its components and children; fields that point inside
        /// the copied hierarchy point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            Component component = original as Component;
            GameObject go = component != null ? component.gameObject : original as GameObject;
            if (go == null)
                return (T)original.Clone();
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            // Copies keep the original's name and get no Awake call, unlike Unity, which appends
            // (Clone) to the name and wakes the new objects.
            GameObject copy = go.CopyHierarchy(copies);
            foreach (Object o in copies.Values)
            {
                foreach (FieldInfo field in ObjectFields(o.GetType()))
                {
                    Object value = (Object)field.GetValue(o);
                    Object mapped;
                    if (value != null && copies.TryGetValue(value, out mapped))
                        field.SetValue(o, mapped);
                }
            }
            return component != null ? (T)(Object)copy.GetComponent(original.GetType()) : (T)(Object)copy;
        }

        internal static IEnumerable<FieldInfo> ObjectFields(Type type)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(Object).IsAssignableFrom(field.FieldType))
                    yield return field;
            }
        }
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class GameObject : Object
    {
        bool _active = true;
        internal readonly List<Component> _components = new List<Component>();

        public GameObject() : this("GameObject")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform; Unity gives a new GameObject a plain
            // Transform.
            AddComponent<RectTransform>();
        }

        public bool activeSelf { get { return _active; } }

        internal GameObject CopyHierarchy(Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name);
            copy._active = _active;
            copies[this] = copy;
            copies[transform] = copy.transform;
            foreach (Component c in _components)
            {
                if (c is Transform)
                    continue;
                Component cCopy = (Component)c.Clone();
                cCopy.gameObject = copy;
                copy._components.Add(cCopy);
                copies[c] = cCopy;
            }
            foreach (Transform child in transform._children)
                child.gameObject.CopyHierarchy(copies).transform.SetParent(copy.transform, false);
            return copy;
        }

        public Transform transform { get { return (Transform)_components[0]; } }

        /// <summary>
        /// Only sets the flag; Unity also runs OnEnable or OnDisable on the components.
        /// </summary>
        public void SetActive(bool value) { _active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// Fills the new component's unset public object fields with blank objects under it, as
        /// the scene would, then wakes it.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            _components.Add(component);
            foreach (FieldInfo field in ObjectFields(type))
            {
                if (field.GetValue(component) != null)
                    continue;
                Object blank;
                if (field.FieldType == typeof(GameObject))
                    blank = new GameObject(field.Name);
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    blank = new GameObject(field.Name).AddComponent(field.FieldType);
                else
                    blank = (Object)Activator.CreateInstance(field.FieldType);
                blank.name = field.Name;
                Component child = blank as Component;
                GameObject childObject = child != null ? child.gameObject : blank as GameObject;
                if (childObject != null)
                    childObject.transform.SetParent(transform, false);
                field.SetValue(component, blank);
            }
            // Only Awake runs, even on an inactive object; Unity also calls OnEnable and then
            // Start before the next frame, and defers Awake while the object is inactive.
            MethodInfo awake = type.GetMethod("Awake", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (awake != null)
                awake.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public Component GetComponent(Type type)
        {
            return _components.Find(c => type.IsInstanceOfType(c));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Inactive children are included; Unity's default call skips them.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : class
        {
            List<T> found = new List<T>();
            T own = GetComponent<T>();
            if (own != null)
                found.Add(own);
            foreach (Transform child in transform._children)
                found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> _children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount { get { return _children.Count; } }

        public Transform GetChild(int index) { return _children[index]; }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parent != null)
                parent._children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent._children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        /// <summary>
        /// The atlas's art isn't here: a blank sprite named after what was asked.
        /// </summary>
        public Sprite GetSprite(string spriteName)
        {
            // Unity gives null for a name that is not in the atlas.
            return new Sprite { name = spriteName };
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount = 1f;
    }

    public class LayoutElement : Behaviour
    {
        public float minHeight = -1f;
    }

    public class ScrollRect : Behaviour
    {
    }

    public class GraphicRaycaster : Behaviour
    {
    }
}
