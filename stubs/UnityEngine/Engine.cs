// A stand-in of the Unity engine: the engine's services (input, time, log, resources, scenes, UI
// selection). Input, Time and the scene list are set by the host, which plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        static readonly Dictionary<KeyCode, bool> keys = new Dictionary<KeyCode, bool>();
        public static Vector3 mousePosition;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static void SetButtonDown(string buttonName, bool down) => buttons[buttonName] = down;
        /// <summary>
        /// GetButtonDown returns whatever was set, on every call until it is cleared, unlike Unity,
        /// where it is true only in the frame the button went down.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttons.GetValueOrDefault(buttonName);
        public static void SetKeyDown(KeyCode key, bool down) => keys[key] = down;
        public static bool GetKeyDown(KeyCode key) => keys.GetValueOrDefault(key);
    }

    public enum KeyCode { Space }

    public enum ForceMode2D { Impulse }

    public static class Time
    {
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public static class Resources
    {
        /// <summary>A sprite named path where Resources/path.png lies beside the running program, else null.</summary>
        public static T Load<T>(string path) where T : Object, new() =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The build order, which the host fills.</summary>
        public static List<string> scenesInBuild = new List<string>();
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int index = scenesInBuild.IndexOf(sceneName);
            if (index < 0) Debug.Log("Scene '" + sceneName + "' is not in the build");
            else LoadScene(index);
        }

        /// <summary>Destroys every GameObject alive and makes the scene active.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenesInBuild.Count)
            {
                Debug.Log("Scene " + sceneBuildIndex + " is not in the build");
                return;
            }
            // The load happens at once, destroying every object before returning, unlike Unity,
            // which finishes a load in a later frame.
            foreach (var gameObject in GameObject.all) Object.Destroy(gameObject);
            GameObject.all.Clear();
            active = new Scene { name = scenesInBuild[sceneBuildIndex], buildIndex = sceneBuildIndex };
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        /// <summary>The EventSystem added last.</summary>
        public static EventSystem current { get; private set; }
        public GameObject currentSelectedGameObject { get; private set; }

        public EventSystem() => current = this;

        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}
