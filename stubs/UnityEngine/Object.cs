// A stand-in for Unity's engine: objects, components and the messages the host sends them.
// Not Unity's code; only the members that the scripts in src/ and the host's part call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Only whole GameObjects are cloned here.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return ((GameObject)original).Clone(position, rotation);
        }

        public static void Destroy(Object obj)
        {
            GameObject.scene.Remove((GameObject)obj);
        }

        // No scene is unloaded here, so every object already outlives a level load.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        // The components of type T on the active objects of the scene.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject g in GameObject.scene)
            {
                if (g.active)
                {
                    found.AddRange(g.GetComponents<T>());
                }
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal bool active = true;
        private readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            List<T> found = GetComponents<T>();
            return found.Count > 0 ? found[0] : default(T);
        }

        internal List<T> GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found;
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        // Active objects only, as in Unity.
        public static GameObject Find(string name)
        {
            foreach (GameObject g in scene)
            {
                if (g.active && g.name == name)
                {
                    return g;
                }
            }
            return null;
        }

        // Calls the method of that name, public or private, on every script of the object; a
        // method that takes a parameter gets the value.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
        }

        // Unity names a clone after its original; each component is copied onto the clone.
        internal GameObject Clone(Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(name + "(Clone)");
            clone.tag = tag;
            clone.active = active;
            clone.components.Clear();
            foreach (Component c in components)
            {
                clone.components.Add(c.CopyFor(clone));
            }
            clone.transform = clone.GetComponent<Transform>();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }
}
