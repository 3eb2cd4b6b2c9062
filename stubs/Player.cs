// Stands in for the Unity engine's player: scenes, the frame loop, coroutines, input and time.
// The host (the example) fills Scenes and BuildScene, then feeds frames, clicks and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>The build's scene list: LoadLevel(int) takes its name from here.</summary>
        public static string[] Scenes = new string[0];
        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> BuildScene;
        public static string LoadedScene;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public const float FrameTime = 0.02f;

        static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingScene;
        static bool keyPressed;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float resumeAt;
        }

        /// <summary>Drops every object, coroutine, pending load, saved pref and the clock: a fresh player.</summary>
        public static void Reset()
        {
            Objects.Clear();
            routines.Clear();
            pendingScene = null;
            keyPressed = false;
            frame = 0;
            Time.time = 0;
            LoadedScene = null;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>Replaces the scene's objects, but those kept with DontDestroyOnLoad, by the named scene's.</summary>
        public static void Load(string scene)
        {
            if (!Scenes.Contains(scene))
            {
                Debug.Log("Level '" + scene + "' couldn't be loaded because it is not in the build's scene list");
                return;
            }
            // Removed objects are only dropped from the list here; Unity calls OnDestroy on their
            // components when the scene unloads.
            Objects.RemoveAll(o => !o.kept);
            routines.RemoveAll(r => !Objects.Contains(r.owner.gameObject));
            LoadedScene = scene;
            BuildScene(scene);
        }

        /// <summary>A click at a screen pixel, taken by the next GUI pass.</summary>
        public static void Click(float x, float y)
        {
            GUI.click = new Vector2(x, y);
        }

        /// <summary>A key press, seen by Input.anyKeyDown in the next frame.</summary>
        public static void PressKey()
        {
            keyPressed = true;
        }

        public static void Frame()
        {
            frame++;
            // Time.time grows by a fixed 0.02 each frame here, while Unity adds the real time the
            // frame took.
            Time.time += FrameTime;
            Input.anyKeyDown = keyPressed;
            keyPressed = false;
            List<MonoBehaviour> behaviours = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(new[] { behaviour }, "Start", null);
            }
            Call(behaviours, "Update", null);
            foreach (Routine routine in routines.ToList())
                if (routine.frame < frame && routine.resumeAt <= Time.time)
                    Step(routine);
            GUI.Pass(behaviours);
            Input.anyKeyDown = false;
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        /// <summary>Calls OnTriggerEnter on the object's components that have it.</summary>
        public static void Trigger(GameObject target, Collider other)
        {
            Call(target.components.ToList(), "OnTriggerEnter", other);
        }

        /// <summary>Calls the named method on each component that has it and counts them; errors are logged, as the engine does.</summary>
        internal static int Call(IEnumerable<Component> components, string methodName, object value)
        {
            int receivers = 0;
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method == null)
                    continue;
                receivers++;
                ParameterInfo[] parameters = method.GetParameters();
                object[] arguments = parameters.Length == 0 ? null
                    : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
                try
                {
                    IEnumerator body = method.Invoke(component, arguments) as IEnumerator;
                    if (body != null)
                        Step(new Routine { owner = (MonoBehaviour)component, body = body });
                }
                catch (TargetInvocationException e)
                {
                    Debug.Log(e.InnerException);
                }
            }
            return receivers;
        }

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext())
                return;
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.frame = frame;
            routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            routines.Add(routine);
        }
    }

    public static class Application
    {
        /// <summary>Takes effect after the current frame.</summary>
        public static void LoadLevel(string name)
        {
            Player.pendingScene = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(index >= 0 && index < Player.Scenes.Length ? Player.Scenes[index] : "#" + index);
        }

        public static void OpenURL(string url)
        {
            // Only prints the URL here, while Unity opens it.
            Debug.Log("OpenURL " + url);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static bool anyKeyDown { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1024 by 768 here, while Unity reports the real screen size.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Small
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Debug.Log("Activity indicator style " + style);
        }

        public static void StartActivityIndicator()
        {
            // Only logs here, while Unity shows or hides the device's activity indicator.
            Debug.Log("Activity indicator started");
        }

        public static void StopActivityIndicator()
        {
            Debug.Log("Activity indicator stopped");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
