// Stands in for the Unity engine: objects, components and messages, in their plainest form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The first component of this type on an active object, or null.</summary>
        public static Object FindObjectOfType(Type type)
        {
            return Player.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>
        /// Accepts only a GameObject here, and a component throws InvalidCastException, while Unity
        /// keeps a component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Player.Objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public IEnumerable<Component> Components { get { return components; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public void SetActiveRecursively(bool state)
        {
            // Sets only this object here, since objects have no children; Unity also sets every
            // child.
            active = state;
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>Calls the method on every component that has it; an IEnumerator result runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value)
        {
            // Inactive objects receive messages here too, while Unity sends none to inactive
            // objects.
            if (Player.Call(components.ToList(), methodName, value) == 0)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Renderer renderer { get { return gameObject.components.OfType<Renderer>().FirstOrDefault(); } }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Color color = new Color(1, 1, 1, 1);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
