// The host's part of the engine stand-in: what Unity's player loop does for a scene. Scenes are
// not written, so a program builds the scene's objects itself, then runs frames. The scene is
// static state: one scene at a time.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float time)> coroutines =
            new List<(MonoBehaviour, IEnumerator, float)>();

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>Ends the scene that runs and starts a new, empty one.</summary>
        public static void NewScene()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                DestroyNow(gameObject);
            }
            destroys.Clear();
            coroutines.Clear();
            Time.time = 0f;
        }

        /// <summary>A GameObject kept out of the scene, as a prefab asset is.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        /// <summary>
        /// Runs one frame of the given seconds: Start once for each new behaviour, Update for each
        /// enabled one, then the coroutines whose wait is over and the destroys whose time has come.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour && gameObject.activeSelf && behaviour.enabled)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour && behaviour.enabled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var coroutine in coroutines.ToArray())
            {
                if (coroutine.time <= Time.time)
                {
                    coroutines.Remove(coroutine);
                    if (coroutine.owner)
                    {
                        Step(coroutine.owner, coroutine.routine);
                    }
                }
            }
            foreach (var destroy in destroys.ToArray())
            {
                if (destroy.time <= Time.time)
                {
                    destroys.Remove(destroy);
                    DestroyNow(destroy.obj);
                }
            }
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                coroutines.Add((owner, routine, Time.time + (wait == null ? 0f : wait.seconds)));
            }
        }

        internal static void Call(Component component, string methodName, params object[] arguments)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != arguments.Length)
            {
                return;
            }
            try
            {
                method.Invoke(component, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            objects.Remove(gameObject);
            foreach (Component part in gameObject.components)
            {
                part.destroyed = true;
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                DestroyNow(child.gameObject);
            }
            gameObject.transform.Detach();
        }
    }
}
