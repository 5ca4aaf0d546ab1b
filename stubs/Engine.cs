// Headless stand-in for the Unity engine: the loaded scene, the frame loop that calls the scripts'
// messages, input, time, the cursor, the screen and GUI, and the loading of scenes by build index.
// It renders nothing and has no physics beyond the floor of CharacterController and the triggers
// that the host says were entered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        // The scenes by build index, each built in code as its scene file would hold it.
        public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static int scene = -1;
        public static int nextScene = -1;
        public static bool quit;

        public static void Load(int buildIndex)
        {
            objects.Clear();
            scene = buildIndex;
            scenes[buildIndex]();
            // Its scripts start as it loads, before any of it is seen.
            Send(null, null);
        }

        // One frame, with a message such as OnMouseDown sent to target's scripts before Update.
        public static void Frame(string message = null, GameObject target = null, object argument = null)
        {
            GUI.drawn.Clear();
            Send(null, null);
            if (message != null && target.activeSelf && objects.Contains(target))
            {
                Send(message, target, argument);
            }
            Send("Update", null);
            Send("LateUpdate", null);
            Send("OnGUI", null);
            Input.lastKeys = new HashSet<KeyCode>(Input.keys);
            // Scenes are swapped at the end of the frame in which they were asked for.
            if (nextScene >= 0)
            {
                int buildIndex = nextScene;
                nextScene = -1;
                Load(buildIndex);
            }
        }

        static void Send(string message, GameObject target, object argument = null)
        {
            // The scripts of the objects active as the pass begins; one whose object is turned
            // off or destroyed on the way is skipped.
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject obj in target == null ? objects : new List<GameObject> { target })
            {
                foreach (Component component in obj.components)
                {
                    if (obj.activeSelf && component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.gameObject.activeSelf || !objects.Contains(behaviour.gameObject))
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
                if (message == "Update")
                {
                    // A coroutine goes on once the time it waits for has passed.
                    foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
                    {
                        coroutine.wait -= Time.deltaTime;
                        if (coroutine.wait <= 0f)
                        {
                            coroutine.Step(behaviour);
                        }
                    }
                }
                if (message != null)
                {
                    Call(behaviour, message, argument);
                }
            }
        }

        static void Call(MonoBehaviour behaviour, string message, object argument)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { argument });
            }
        }
    }

    public static class Time
    {
        public static float deltaTime = 1f / 60f;
    }

    public enum KeyCode
    {
        A, D, O, S, W, Space, Escape
    }

    public static class Input
    {
        // Set by the host for each frame: the keys held and the mouse's move.
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
        public static Vector2 mouse;

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return lastKeys.Contains(key) && !keys.Contains(key);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Jump" && keys.Contains(KeyCode.Space) && !lastKeys.Contains(KeyCode.Space);
        }

        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Vertical":
                    return (GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.S) ? 1f : 0f);
                case "Horizontal":
                    return (GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.A) ? 1f : 0f);
                case "Mouse X":
                    return mouse.x;
                case "Mouse Y":
                    return mouse.y;
            }
            throw new ArgumentException("Input axis " + axisName + " is not set up");
        }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class GUI
    {
        // What was drawn in the frame, so that the host can show it.
        public static List<string> drawn = new List<string>();

        public static void DrawTexture(Rect position, Texture2D image)
        {
            drawn.Add(image.name + " at " + position);
        }
    }

    public enum CursorLockMode
    {
        None, Locked
    }

    public static class Cursor
    {
        public static CursorLockMode lockState = CursorLockMode.None;
        public static bool visible = true;
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.nextScene = sceneBuildIndex;
        }
    }
}
