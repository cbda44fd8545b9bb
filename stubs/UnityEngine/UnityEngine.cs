// Stand-in for the Unity engine: the members that the game's scripts call, plain, with no
// renderer, physics or sound device. Engine.cs beside this file runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        /// <summary>Frees the object; as in the engine, it then compares equal to null.</summary>
        public static void Destroy(Object target)
        {
            // Only marks the object. Unity destroys it after the current Update loop. This stub
            // makes it compare equal to null at once, but never takes a GameObject or its
            // components out of the scene.
            if ((object)target != null) target.destroyed = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            return (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Copies the original's GameObject, live in the scene, with a member-wise copy of each component.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Unlike Unity, this stub copies no children and remaps no references. A cloned
            // component's fields still point at the original's objects, and Awake runs on the next
            // Frame, not inside this call.
            var source = ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            foreach (var component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        /// <summary>
        /// Unlike Unity, this stub sends no OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Engine.time + time)); }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public class HideInInspector : Attribute { }

    public static class Random { }

    /// <summary>No sound device is here: Play and Stop only set and clear isPlaying.</summary>
    public class AudioSource : Behaviour
    {
        public bool ignoreListenerPause;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
        public bool isReadyToPlay;
    }

    /// <summary>Reads the file that a file:/// URL names.</summary>
    public class WWW : IDisposable
    {
        readonly string path;
        byte[] bytes;

        public WWW(string url)
        {
            // Unity's WWW loads asynchronously and reports failure through its error text. This
            // stub reads the file at once and throws if it is missing.
            path = url.Substring("file://".Length);
            bytes = File.ReadAllBytes(path);
        }

        public AudioClip GetAudioClip(bool threeD, bool stream)
        {
            return new AudioClip { name = Path.GetFileName(path), isReadyToPlay = bytes != null };
        }

        public void Dispose() { bytes = null; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// This stub gives a fixed 800 by 600 size, not the device's real screen.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 600; } }
    }

    public static class GUI
    {
        /// <summary>Lays the texts out in xCount columns; a click in a cell returns its index, else selected.</summary>
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
        {
            // This stub draws nothing and leaves no spacing between cells. Example: x 250 to 550
            // with 11 columns, a click at x 372.7 gives floor(4.5) = column 4.
            if (Engine.click is not var (x, y)) return selected;
            int rows = (texts.Length + xCount - 1) / xCount;
            int column = (int)Math.Floor((x - position.x) * xCount / position.width);
            int row = (int)Math.Floor((y - position.y) * rows / position.height);
            int index = row * xCount + column;
            return column >= 0 && column < xCount && row >= 0 && row < rows && index < texts.Length ? index : selected;
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";

        /// <summary>Scenes are not written, so the new scene holds only what DontDestroyOnLoad kept.</summary>
        public static void LoadLevel(string name)
        {
            Engine.scene.RemoveAll(gameObject => !Engine.kept.Contains(gameObject));
            loadedLevelName = name;
        }
    }

    /// <summary>Kept in a file in the working folder, a key=value line each.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            return File.Exists(path) ? File.ReadLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            var all = Load();
            all[key] = value.ToString(CultureInfo.InvariantCulture);
            File.WriteAllLines(path, all.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
