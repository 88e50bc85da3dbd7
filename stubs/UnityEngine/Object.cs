// Stand-in for Unity's API (UnityEngine): the scene's objects and components, as the game's scripts call them.
// The host (the example or a test) builds the scene; Host plays Unity's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Object, == is not overloaded here, so a destroyed object does not compare
    /// equal to null.
    /// </summary>
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = Host.objects.Cast<Object>().Concat(Host.objects.SelectMany(go => go.components)).Where(type.IsInstanceOfType).ToList();
            Object[] array = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(array);
            return array;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public GameObject gameObject { get { return this; } }
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent required in typeof(T).GetCustomAttributes<RequireComponent>(true))
                if (GetComponents(required.type).Count == 0)
                    Add((Component)Activator.CreateInstance(required.type));
            return (T)Add(new T());
        }

        Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
                Host.Call(component, "Awake");
            return component;
        }

        List<Component> GetComponents(Type type)
        {
            return components.Where(type.IsInstanceOfType).ToList();
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        /// <summary>
        /// There is no active state here, so Find matches any object in Host.objects by name;
        /// Unity's Find skips inactive objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(go => go.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            if (!Host.tags.Contains(tag))
                throw new UnityException("Tag: " + tag + " is not defined.");
            return Host.objects.Where(go => go.tag == tag).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// One material per renderer, created with it; Unity's Renderer.material instead makes a
        /// copy of the shared material on first access.
        /// </summary>
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer { }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value) { floats[nameID] = value; }
        public float GetFloat(int nameID) { return floats.TryGetValue(nameID, out float value) ? value : 0f; }
    }

    public static class Shader
    {
        static readonly List<string> properties = new List<string>();

        public static int PropertyToID(string name)
        {
            if (!properties.Contains(name))
                properties.Add(name);
            return properties.IndexOf(name);
        }
    }

    public class ScriptableObject : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
