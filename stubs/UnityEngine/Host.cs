// Stands in for the Unity engine's player loop. The host (example/ and tests/) calls it to start a
// scene, run frames and send quit and pause; the engine sends the messages the scripts expect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene by hand: it keeps the scene's objects, running coroutines, registered assets
    /// and a clock, and Reset empties them all and opens the PlayerPrefs file. After the scene is
    /// built, Load sends Awake; each Frame advances the clock, sends Start to newly active
    /// behaviours, Update to started active ones and steps the coroutines that are due, then sends
    /// Start once more to behaviours turned on during the frame. Messages are found by reflection,
    /// private methods included, and an exception a handler throws is rethrown as itself. Quit
    /// sends OnApplicationQuit only once and writes the PlayerPrefs file.
    /// </summary>
    public static class Host
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        class Routine
        {
            public MonoBehaviour Owner;
            public string Name;
            public IEnumerator Body;
            public double WakeAt;
            public bool Stopped;
        }

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static bool loaded;
        static double clock;

        /// <summary>
        /// Every object in the scene, in the order it was made.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return scene; }
        }

        public static bool Quitting { get; private set; }

        /// <summary>
        /// Empties the scene and the clock, and reads the PlayerPrefs from that file.
        /// </summary>
        public static void Reset(string prefsFile)
        {
            scene.Clear();
            routines.Clear();
            assets.Clear();
            loaded = false;
            Quitting = false;
            clock = 0;
            Time.deltaTime = 0;
            Input.mousePosition = new Vector3(0, 0);
            Advertisement.initialized = false;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            PlayerPrefs.Open(prefsFile);
        }

        /// <summary>
        /// Keeps the object out of the scene, for Resources.Load to hand out under that path.
        /// </summary>
        public static void RegisterAsset(string path, GameObject asset)
        {
            assets[path] = asset;
            scene.RemoveAll(g => IsIn(g, asset));
        }

        /// <summary>
        /// The scene is built: every active object gets Awake.
        /// </summary>
        public static void Load()
        {
            loaded = true;
            foreach (GameObject g in scene.ToList())
            {
                Wake(g);
            }
        }

        public static void Frame(float step)
        {
            Time.deltaTime = step;
            clock += step;
            List<MonoBehaviour> live = Behaviours();
            StartNew(live);
            foreach (MonoBehaviour b in live.Where(b => b.started && b.gameObject.activeInHierarchy))
            {
                Send(b, "Update");
            }
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.Stopped && clock + 1e-6 >= routine.WakeAt)
                {
                    Step(routine);
                }
            }
            StartNew(Behaviours());
        }

        /// <summary>
        /// Sends Start to the active behaviours that have not started: at the beginning of a frame, and
        /// at its end for those turned on during it, so no command reaches a behaviour before its Start.
        /// </summary>
        static void StartNew(List<MonoBehaviour> behaviours)
        {
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Send(b, "Start");
            }
        }

        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                Send(b, "OnApplicationPause", paused);
            }
            if (paused)
            {
                PlayerPrefs.Write();
            }
        }

        public static void Quit()
        {
            if (Quitting)
            {
                return;
            }
            Quitting = true;
            foreach (MonoBehaviour b in Behaviours())
            {
                Send(b, "OnApplicationQuit");
            }
            PlayerPrefs.Write();
        }

        internal static Object Asset(string path)
        {
            return assets.TryGetValue(path, out Object asset) ? asset : null;
        }

        internal static void Add(GameObject g)
        {
            scene.Add(g);
        }

        /// <summary>
        /// Sends Awake, once, to the behaviours of an active object and its active children.
        /// </summary>
        internal static void Wake(GameObject g)
        {
            if (!loaded || !g.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (Transform child in g.transform.children.ToList())
            {
                Wake(child.gameObject);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name)
        {
            MethodInfo method = owner.GetType().GetMethod(name, Members);
            Routine routine = new Routine { Owner = owner, Name = name, Body = (IEnumerator)Invoke(method, owner) };
            routines.Add(routine);
            Step(routine);
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            foreach (Routine routine in routines.Where(r => r.Owner == owner && r.Name == name))
            {
                routine.Stopped = true;
            }
            routines.RemoveAll(r => r.Stopped);
        }

        /// <summary>
        /// Ends the coroutines of behaviours that are no longer active in the scene.
        /// </summary>
        internal static void DropStoppedRoutines()
        {
            foreach (Routine routine in routines.Where(r => !r.Owner.gameObject.activeInHierarchy))
            {
                routine.Stopped = true;
            }
            routines.RemoveAll(r => r.Stopped);
        }

        static void Step(Routine routine)
        {
            if (routine.Body.MoveNext() && !routine.Stopped)
            {
                routine.WakeAt = clock + ((routine.Body.Current as WaitForSeconds)?.seconds ?? 0);
            }
            else
            {
                routine.Stopped = true;
                routines.Remove(routine);
            }
        }

        /// <summary>
        /// Copies an object with its children and components; references inside the copy point at
        /// the copy.
        /// </summary>
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(pair.Key);
                        field.SetValue(pair.Value, value != null && map.TryGetValue(value, out object mapped) ? mapped : value);
                    }
                }
            }
            Wake(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(original.name) { activeSelf = original.activeSelf };
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components.Skip(1))
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType());
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        internal static void Destroy(GameObject target)
        {
            foreach (GameObject g in scene.Where(g => IsIn(g, target)).ToList())
            {
                g.destroyed = true;
                scene.Remove(g);
            }
            target.transform.SetParent(null);
            DropStoppedRoutines();
        }

        static bool IsIn(GameObject g, GameObject root)
        {
            return g == root || (g.transform.parent != null && IsIn(g.transform.parent.gameObject, root));
        }

        static List<MonoBehaviour> Behaviours()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, Members);
            if (method != null)
            {
                Invoke(method, target, args);
            }
        }

        static object Invoke(MethodInfo method, object target, params object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
