// A plain stand-in for the Unity engine: only what the game and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> openScene = new();
        internal bool keptOnLoad;

        /// <summary>
        /// Only the object passed is marked here; Unity, given a component, keeps its whole
        /// GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => target.keptOnLoad = true;
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class GameObject : Object
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public string name;
        public bool activeSelf = true;
        readonly List<MonoBehaviour> components = new();

        public GameObject(string name)
        {
            this.name = name;
            openScene.Add(this);
        }

        public void AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", Methods)?.Invoke(component, null);
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Inactive objects are found too, unlike Unity, whose Find returns only active ones.
        /// </summary>
        public static GameObject Find(string name) => openScene.Find(found => found.name == name);

        public void SendMessage(string methodName, string value)
        {
            foreach (MonoBehaviour component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, Methods);
                ParameterInfo parameter = method?.GetParameters().FirstOrDefault();
                method?.Invoke(component, parameter == null ? null : new[] { Convert.ChangeType(value, parameter.ParameterType) });
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> saved = new();

        public static int GetInt(string key) => saved.GetValueOrDefault(key) is int value ? value : 0;
        public static string GetString(string key, string defaultValue = "") => saved.GetValueOrDefault(key) as string ?? defaultValue;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetString(string key, string value) => saved[key] = value;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static Scene GetActiveScene() => activeScene;

        /// <summary>
        /// This stub swaps at once and loads no content; Unity completes a LoadScene on the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            activeScene.name = sceneName;
            Object.openScene.RemoveAll(found => !found.keptOnLoad);
        }
    }
}
