// Stand-in for the Unity engine: objects, components and scripts, only what the game and the player call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes the object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        /// <summary>
        /// A copy of a GameObject in the scene, named NAME(Clone), at the same position.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = source.transform.position;
            return copy;
        }

        /// <summary>
        /// Keeps a GameObject, or a component's GameObject, when a scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;

        /// <summary>
        /// A new object in the current scene.
        /// </summary>
        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>
        /// An asset, such as a prefab from Resources, is not in the scene.
        /// </summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the component and calls its Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }

        /// <summary>
        /// The first active object in the scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.active && o.name == name);
        }
    }

    public class Transform
    {
        public Vector3 position { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }
}
