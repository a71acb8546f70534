// Stand-in for the Unity engine, which can't be had here: not Unity, only the members that the game's
// scripts, the console program in example/ (which plays the engine's part) and the tests call.
// It draws nothing: objects have no children, scenes are names, and a coroutine runs to its end at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        static readonly List<GameObject> live = new List<GameObject>();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        // The stand-in never destroys an object: of several with the tag, the latest made is found.
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.LastOrDefault(gameObject => gameObject.activeSelf && gameObject.tag == tag);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                component.Wake();
            }
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (MonoBehaviour component in components.ToList())
                {
                    component.Wake();
                }
            }
        }
    }

    public class MonoBehaviour
    {
        bool awake;
        public GameObject gameObject { get; internal set; }
        public bool enabled = true;

        // As in Unity: Awake, then Start, once, when the component first sits on an active object.
        internal void Wake()
        {
            if (awake)
            {
                return;
            }
            awake = true;
            Send("Awake");
            Send("Start");
        }

        void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(this, null);
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return gameObject.GetComponent<T>();
        }

        // Objects have no children here, so this looks at the object itself, where Unity looks first.
        public T GetComponentInChildren<T>() where T : MonoBehaviour
        {
            return gameObject.GetComponent<T>();
        }

        // With no frames to wait for, each step of the coroutine runs straight after the one before.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    // Int values by key, kept in PlayerPrefs.txt in the working directory when Save runs, read back at the next start.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class AsyncOperation
    {
        public bool isDone;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    // The game's scenes are not written: loading one makes its name the active scene's and says so.
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Console.WriteLine("Scene loaded: " + sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return new AsyncOperation { isDone = true };
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
    }

    public class Text : MonoBehaviour
    {
    }
}
