// Stand-in of the Unity engine (Unity cannot run here): objects, components and the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        // Copies the whole GameObject with its components; references inside the copy point at the copy.
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            // Unlike Unity, only components are copied, not child objects, and Awake waits for the
            // next frame instead of running during the call.
            GameObject copy = new GameObject(source.name + "(Clone)");
            Dictionary<Object, Object> map = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
            foreach (Component component in source.components.Skip(1))
            {
                // MemberwiseClone copies every field shallowly; Unity copies only serialized
                // fields and gives the copy its own lists.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is Behaviour behaviour)
                {
                    behaviour.awoken = behaviour.started = false;
                }
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Component component in copy.components)
            {
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object reference && map.TryGetValue(reference, out Object inCopy))
                        {
                            field.SetValue(component, inCopy);
                        }
                    }
                }
            }
            copy.SetActive(source.activeSelf);
            copy.transform.localScale = source.transform.localScale;
            copy.transform.parent = parent;
            copy.transform.localPosition = parent == null ? source.transform.position : source.transform.localPosition;
            return (T)map[original];
        }

        public static void Destroy(Object obj)
        {
            // Removal is immediate here, unlike Unity, which destroys at the end of the frame.
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            Engine.objects.Remove(gameObject);
            Engine.StopRoutines(gameObject);
            foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == gameObject.transform).ToArray())
            {
                Destroy(child);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeSelf; set => SetActive(value); }
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                Engine.StopRoutines(this);
            }
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unity returns a Coroutine; this returns nothing, though like Unity it runs the body up
        /// to its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = this, body = routine });
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Parent scale and rotation are ignored here; Unity's position applies both.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 kept = position;
                parentTransform = value;
                position = kept;
            }
        }
    }

    // The engine's loop: Awake, Start, Update and coroutines on a clock that the frames advance.
    public static class Engine
    {
        public const float step = 1f / 64;
        public static float time;
        public static TextWriter output = Console.Out;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
        }

        public static IReadOnlyList<GameObject> scene => objects;

        public static void Print(string line)
        {
            output.WriteLine(line);
        }

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            Input.mousePosition = new Vector3();
            time = 0;
        }

        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            MonoBehaviour[] scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken && Live(s)))
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.enabled && Live(s)))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started && s.enabled && Live(s)))
            {
                Send(script, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.at <= time && routines.Contains(routine))
                {
                    Resume(routine);
                }
            }
        }

        // As in Unity, an exception is printed and the game goes on.
        public static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception cause = (e as TargetInvocationException)?.InnerException ?? e;
                Print(cause.GetType().Name + ": " + cause.Message);
            }
        }

        static bool Live(Behaviour behaviour)
        {
            return !behaviour.destroyed && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        static void Send(MonoBehaviour script, string message)
        {
            (Type, string) key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            if (method != null)
            {
                Guard(() => method.Invoke(script, null));
            }
        }

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            bool more = false;
            Guard(() => more = routine.body.MoveNext());
            if (more && Live(routine.owner))
            {
                // Any other yielded value, such as a nested routine, resumes it next frame; Unity
                // would wait for a nested routine to finish.
                routine.at = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(routine);
            }
        }

        internal static void StopRoutines(GameObject gameObject)
        {
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }

        internal static void LoadScene(string sceneName)
        {
            Print("scene: " + sceneName);
            foreach (GameObject gameObject in objects.Where(o => !Kept(o)).ToArray())
            {
                Object.Destroy(gameObject);
            }
        }

        static bool Kept(GameObject gameObject)
        {
            return gameObject.kept || (gameObject.transform.parent != null && Kept(gameObject.transform.parent.gameObject));
        }
    }
}
