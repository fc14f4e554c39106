// Stand-in for the Unity engine (not Unity itself): the objects, components and behaviours that
// the game's scripts use, with only the members that they call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            Engine.Doomed.Add(obj);
        }

        // False for null, for an object that has been destroyed and for a component of one.
        public static implicit operator bool(Object obj)
        {
            Component component = obj as Component;
            return obj != null && !obj.destroyed && (component == null || !component.gameObject.destroyed);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool active = true;

        // A new object joins the current scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        // The active, not destroyed object of that name, else null.
        public static GameObject Find(string name)
        {
            foreach (GameObject obj in Engine.Objects)
            {
                if (obj.name == name && obj.active && !obj.destroyed)
                {
                    return obj;
                }
            }
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found && !component.destroyed)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the routine up to its first yield now; the rest goes on at the end of the frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.Routines.Add(routine);
            }
        }
    }
}
