// Stand-in for the Unity engine (not Unity itself): the engine's loop, which the host (the
// example or a test) drives a frame at a time, and the input, clock and scene loading that the
// game's scripts read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        // The host's scene list in build order: each entry makes that scene's objects.
        public static IList<Action> Scenes = new List<Action>();

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Object> Doomed = new List<Object>();
        internal static readonly List<IEnumerator> Routines = new List<IEnumerator>();
        internal static int Shown = -1;
        internal static int Pending = -1;

        // The objects of the scene shown, in the order they were made.
        public static IEnumerable<GameObject> Scene
        {
            get { return Objects.ToArray(); }
        }

        // Builds scene i at once, then runs frames until no load is pending.
        public static void Open(int i)
        {
            Build(i);
            Settle(true);
        }

        // A frame in which the object of that name is tapped (OnMouseDown), then frames until no
        // load is pending.
        public static void Tap(string name)
        {
            Settle(Frame(GameObject.Find(name), "OnMouseDown"));
        }

        // A frame in which the object of that name is dragged (OnMouseDrag).
        public static void Drag(string name)
        {
            Settle(Frame(GameObject.Find(name), "OnMouseDrag"));
        }

        // A frame with no tap; true when it ended with a scene load.
        public static bool Frame()
        {
            return Frame(null, null);
        }

        static void Settle(bool loaded)
        {
            while (loaded)
            {
                loaded = Frame();
            }
        }

        static bool Frame(GameObject target, string message)
        {
            Input.down = message == "OnMouseDown";
            Input.held = message != null;
            try
            {
                foreach (MonoBehaviour behaviour in Behaviours())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start");
                    }
                }
                if (target != null)
                {
                    foreach (Component component in target.components.ToArray())
                    {
                        if (component is MonoBehaviour behaviour && behaviour.started)
                        {
                            Send(behaviour, message);
                        }
                    }
                }
                foreach (MonoBehaviour behaviour in Behaviours())
                {
                    if (behaviour.started)
                    {
                        Send(behaviour, "Update");
                    }
                }
                return EndOfFrame();
            }
            finally
            {
                Input.down = false;
                Input.held = false;
            }
        }

        // The behaviours of the active, not destroyed objects.
        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject obj in Objects.ToArray())
            {
                if (obj.active && !obj.destroyed)
                {
                    foreach (Component component in obj.components)
                    {
                        if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }

        // Unity's message methods are private, so they are called by name.
        static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        // Goes on with the routines, removes what was destroyed and makes a pending load.
        static bool EndOfFrame()
        {
            foreach (IEnumerator routine in Routines.ToArray())
            {
                if (!routine.MoveNext())
                {
                    Routines.Remove(routine);
                }
            }
            foreach (Object obj in Doomed)
            {
                obj.destroyed = true;
                Objects.Remove(obj as GameObject);
            }
            Doomed.Clear();
            if (Pending < 0)
            {
                return false;
            }
            Build(Pending);
            return true;
        }

        static void Build(int i)
        {
            foreach (GameObject obj in Objects)
            {
                obj.destroyed = true;
            }
            Objects.Clear();
            Doomed.Clear();
            Routines.Clear();
            Pending = -1;
            Shown = i;
            Scenes[i]();
        }
    }

    public static class Input
    {
        internal static bool down;
        internal static bool held;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }
    }

    public static class Time
    {
        // Seconds since the start, set by the host.
        public static float time { get; set; }
    }

    public static class Application
    {
        public static int loadedLevel
        {
            get { return Engine.Shown; }
        }

        public static void LoadLevel(int index)
        {
            Engine.Pending = index;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is made at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Pending = sceneBuildIndex;
        }
    }
}
