// Stand-in for the Unity engine (the host, not rebuilt): objects, components and their place in the
// scene, with only what src/, the example and the tests use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Set by Destroy: the object is off for good.</summary>
        public bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        /// <summary>An active copy named "name(Clone)" at that place, found in Host.Objects.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Host.Objects.Add(this);
        }

        public bool activeSelf => active && !destroyed;

        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string value) => tag == value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the named method, public or private, on each script of a live object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (destroyed)
                return;
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
                script.Receive(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public record struct Vector3(float x, float y, float z);

    public struct Quaternion
    {
    }
}
