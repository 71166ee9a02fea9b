// A plain stand-in for the Unity engine (UnityEngine), which does not run here: only the members
// that src/ and example/ call. Members marked "host" are the example's handles on the stand-in.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // A new object joins the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        // The example builds no child objects (a button's label sits on the button), so the
        // search ends at the object itself.
        public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
    }

    public class MonoBehaviour : Component
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; }

        static readonly List<Routine> routines = new List<Routine>();
        static float now;

        public static void print(object message) => System.Console.WriteLine(message);

        // Runs the coroutine at once up to its first yield, then on as play time passes.
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { owner = this, body = routine };
            if (Step(r)) routines.Add(r);
        }

        public void StopAllCoroutines() => routines.RemoveAll(r => r.owner == this);

        static bool Step(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            r.wakeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
            return true;
        }

        // host: lets play time pass, running each coroutine whose wait ends within it, in order.
        public static void PassTime(float seconds)
        {
            float end = now + seconds;
            while (true)
            {
                Routine next = null;
                foreach (var r in routines)
                    if (r.wakeAt <= end && (next == null || r.wakeAt < next.wakeAt)) next = r;
                if (next == null) break;
                now = next.wakeAt;
                if (!Step(next)) routines.Remove(next);
            }
            now = end;
        }

        // host: the scene's behaviours are gone, and their coroutines with them.
        internal static void StopAll() => routines.Clear();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    // Stands in for the sound device: it records each clip played.
    public class AudioSource : Component
    {
        // host: the names of the clips played, in order, until the host clears them.
        public static readonly List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip) => played.Add(clip.name);
    }

    public static class Resources
    {
        // The asset at Resources/path beside the program, its extension left off; null where there is none.
        public static T Load<T>(string path) where T : Object, new()
        {
            string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(file);
            if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(file) + ".*").Length == 0) return null;
            return new T { name = Path.GetFileName(file) };
        }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) => generator.Next(min, max);
    }
}
