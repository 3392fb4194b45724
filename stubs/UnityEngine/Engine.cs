// Stand-in for Unity's engine (not Unity's code): written from melbeVo's callers so the framework builds and runs here.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// The engine's part, in its plainest form: the host calls Frame for each frame and
    /// AddScene for each scene of the build (numbered in that order).
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> sceneBuilds = new List<Action>();
        static int frameCount;
        static float time;

        /// <summary>
        /// Adds a scene to the build; build makes its objects when it loads.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilds.Add(build);
        }

        /// <summary>
        /// One frame: scene loads, Start where due, FixedUpdate, Update, LateUpdate, then the coroutines.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime * Time.timeScale;
            time += Time.deltaTime;
            foreach (AsyncOperation operation in loading.ToArray())
            {
                operation.Advance();
            }
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started && IsLive(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            // FixedUpdate runs once per frame here with the frame's delta, unlike Unity, which
            // runs it on a fixed timestep zero or more times per frame.
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
            {
                foreach (MonoBehaviour behaviour in Live())
                {
                    if (IsLive(behaviour))
                    {
                        Send(behaviour, message);
                    }
                }
            }
            // Coroutines resume after LateUpdate here, whereas Unity resumes yield null and
            // WaitForSeconds after Update and before LateUpdate.
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
                if (coroutine.routine.Current is WaitForEndOfFrame || !coroutines.Contains(coroutine))
                {
                    continue;
                }
                if (wait != null ? time >= coroutine.until : coroutine.frame < frameCount)
                {
                    Step(coroutine);
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.routine.Current is WaitForEndOfFrame && coroutines.Contains(coroutine))
                {
                    Step(coroutine);
                }
            }
        }

        internal static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount;
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            if (wait != null)
            {
                coroutine.until = time + wait.seconds;
            }
        }

        /// <summary>
        /// Loads a scene: destroys every object not kept, builds the scene, then OnLevelWasLoaded.
        /// </summary>
        internal static void LoadScene(int index)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && !go.kept)
                {
                    go.Kill();
                }
            }
            sceneBuilds[index]();
            foreach (MonoBehaviour behaviour in Live())
            {
                Send(behaviour, "OnLevelWasLoaded", index);
            }
        }

        internal static int SceneIndex(string name)
        {
            return sceneNames.IndexOf(name);
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component component in go.components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null && IsLive(behaviour))
                    {
                        live.Add(behaviour);
                    }
                }
            }
            return live;
        }

        static bool IsLive(MonoBehaviour behaviour)
        {
            return behaviour.awake && behaviour.gameObject.activeSelf && objects.Contains(behaviour.gameObject);
        }

        /// <summary>
        /// Calls a message method by name, private ones and those of base classes too.
        /// </summary>
        internal static void Send(Component component, string message, params object[] args)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != message)
                    {
                        continue;
                    }
                    try
                    {
                        method.Invoke(component, method.GetParameters().Length == 0 ? null : args);
                    }
                    catch (TargetInvocationException e)
                    {
                        // A script's exception is rethrown and ends the whole Frame call, unlike
                        // Unity, which logs it and goes on with the other scripts.
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }
}
