// Stand-in for the Unity engine: the frame loop, scenes, time and input. Engine holds the host's calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: it starts the build's scenes and runs their frames.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        /// <summary>
        /// The name of the loaded scene.
        /// </summary>
        public static string Scene;

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool HasQuit;

        /// <summary>
        /// Called with the scene's name at every load.
        /// </summary>
        public static Action<string> SceneLoaded;

        /// <summary>
        /// What the last frame's OnGUI drew: texture, button or label, the texture's name or the text, and where.
        /// </summary>
        public static readonly List<(string kind, string name, Rect rect)> Drawn = new List<(string, string, Rect)>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int pendingScene = -1;
        internal static Vector2? click;
        static (string name, Action build)[] scenes;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Clears the engine, takes the build's scenes (index 0 first) and loads scene 0.
        /// </summary>
        public static void Start(params (string name, Action build)[] buildScenes)
        {
            scenes = buildScenes;
            objects.Clear();
            destroyQueue.Clear();
            Drawn.Clear();
            HasQuit = false;
            Time.timeScale = 1;
            Time.unscaledTime = 0;
            Event.current = new Event();
            Load(0);
        }

        /// <summary>
        /// Runs one frame, with a key pressed or a screen point clicked in it.
        /// </summary>
        public static void Frame(KeyCode? key = null, Vector2? clickAt = null)
        {
            Time.unscaledTime += FrameTime;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && script.enabled && script.gameObject.activeSelf)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            Input.pressed = key;
            click = clickAt;
            if (clickAt != null)
            {
                Event.current.mousePosition = clickAt.Value;
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (gameObject.activeSelf && gameObject.GetComponent<Collider2D>() != null)
                    {
                        SendAll(gameObject, "OnMouseDown");
                    }
                }
            }
            Physics2D.Step(Time.deltaTime);
            foreach (MonoBehaviour script in Scripts().FindAll(script => script.started))
            {
                Send(script, "Update");
            }
            Drawn.Clear();
            foreach (MonoBehaviour script in Scripts().FindAll(script => script.started))
            {
                Send(script, "OnGUI");
            }
            Input.pressed = null;
            click = null;
            foreach (Object obj in destroyQueue)
            {
                if (obj is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
                else
                {
                    objects.Remove((GameObject)obj);
                }
            }
            destroyQueue.Clear();
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
        }

        /// <summary>
        /// Asks for a scene by index to load at the end of the frame; one not in the build is logged.
        /// </summary>
        internal static void LoadLevel(int index, string asked)
        {
            if (index < 0 || index >= scenes.Length)
            {
                Debug.Log(asked + " is not in the build and does not load");
                return;
            }
            pendingScene = index;
        }

        internal static void LoadLevel(string name)
        {
            LoadLevel(Array.FindIndex(scenes, scene => scene.name == name), name);
        }

        static void Load(int index)
        {
            pendingScene = -1;
            objects.RemoveAll(gameObject => !gameObject.keptOnLoad);
            Scene = scenes[index].name;
            scenes[index].build();
            SceneLoaded?.Invoke(Scene);
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        /// <summary>
        /// Sends a message to every script on the object.
        /// </summary>
        internal static void SendAll(GameObject gameObject, string message, params object[] args)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                Send(component, message, args);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private too, if the script has one and is enabled on an active
        /// object. An exception in it is not caught.
        /// </summary>
        internal static void Send(Component component, string message, params object[] args)
        {
            if (!(component is MonoBehaviour script) || !script.enabled || !script.gameObject.activeSelf)
            {
                return;
            }
            Type type = script.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, message)] = method;
            }
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Application
    {
        public static bool isLoadingLevel
        {
            get { return Engine.pendingScene >= 0; }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static void LoadLevel(int index)
        {
            Engine.LoadLevel(index, index.ToString());
        }

        public static void LoadLevel(string name)
        {
            Engine.LoadLevel(name);
        }

        public static void Quit()
        {
            Engine.HasQuit = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Seconds since the start, not scaled.
        /// </summary>
        internal static float unscaledTime;

        public static float deltaTime
        {
            get { return Engine.FrameTime * timeScale; }
        }
    }

    public static class Input
    {
        internal static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }

        public static bool GetKey(KeyCode key)
        {
            return pressed == key;
        }
    }

    public class Event
    {
        public static Event current = new Event();

        /// <summary>
        /// Where the last click was.
        /// </summary>
        public Vector2 mousePosition;

        /// <summary>
        /// OnGUI is called once a frame, and that call is the frame's repaint.
        /// </summary>
        public EventType type = EventType.Repaint;
    }

    public enum EventType
    {
        Repaint
    }
}
