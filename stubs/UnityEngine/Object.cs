// Plain stand-in for the Unity engine, which is not here and is not rebuilt: the scene objects,
// components and message loop that the game's scripts call, and the Host class through which the
// example and the tests play Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name;
        internal bool m_destroyed;

        /// <summary>
        /// Copies a GameObject, or a component's GameObject returning the matching component. The
        /// copy is live and its behaviours get Awake at once.
        /// </summary>
        public static Object Instantiate(Object original) {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            Object result = copy;
            foreach (Component part in source.m_components) {
                if (part is Transform) {
                    continue;
                }
                Component partCopy = copy.Add(part.GetType());
                foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                    field.SetValue(partCopy, field.GetValue(part));
                }
                if (ReferenceEquals(part, original)) {
                    result = partCopy;
                }
            }
            foreach (Component part in copy.m_components.ToArray()) {
                Host.Awake(part);
            }
            return result;
        }

        /// <summary>
        /// Takes effect at once: the object gets no more messages and compares equal to null.
        /// </summary>
        public static void Destroy(Object obj) {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null) {
                foreach (Component part in gameObject.m_components) {
                    part.m_destroyed = true;
                }
                Host.m_scene.Remove(gameObject);
            } else if (obj is Component) {
                ((Component)obj).gameObject.m_components.Remove((Component)obj);
            }
            if (!ReferenceEquals(obj, null)) {
                obj.m_destroyed = true;
            }
        }

        public static void DestroyObject(Object obj) {
            Destroy(obj);
        }

        /// <summary>
        /// Nothing here loads another scene, so there is nothing to keep alive across one.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) {
        }

        /// <summary>
        /// The live components of type T in the scene, in the order they were added.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in Host.m_scene) {
                foreach (Component part in gameObject.m_components) {
                    if (part is T) {
                        found.Add((T)(Object)part);
                    }
                }
            }
            return found.ToArray();
        }

        public static bool operator ==(Object a, Object b) {
            bool aNull = ReferenceEquals(a, null) || a.m_destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public override bool Equals(object other) {
            return this == other as Object;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object {
        internal List<Component> m_components = new List<Component>();

        /// <summary>
        /// A new GameObject is part of the scene; Host.Prefab makes one that is not.
        /// </summary>
        public GameObject(string name) : this(name, true) {
        }

        internal GameObject(string name, bool inScene) {
            this.name = name;
            Add(typeof(Transform));
            if (inScene) {
                Host.m_scene.Add(this);
            }
        }

        public Transform transform {
            get { return (Transform)m_components[0]; }
        }

        public Camera camera {
            get { return GetComponent<Camera>(); }
        }

        public Renderer renderer {
            get { return GetComponent<Renderer>(); }
        }

        /// <summary>
        /// A behaviour added to a scene object gets Awake in the next frame, after the host has set
        /// its fields, as scene loading does.
        /// </summary>
        public T AddComponent<T>() where T : Component {
            return (T)Add(typeof(T));
        }

        public T GetComponent<T>() where T : Component {
            foreach (Component part in m_components) {
                if (part is T) {
                    return (T)part;
                }
            }
            return null;
        }

        internal Component Add(Type type) {
            Component part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            m_components.Add(part);
            return part;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public Camera camera {
            get { return gameObject.camera; }
        }

        public Renderer renderer {
            get { return gameObject.renderer; }
        }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = new Quaternion(0f, 0f, 0f, 1f);
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Nothing here has a parent, so the local position is the position.
        /// </summary>
        public Vector3 localPosition {
            get { return position; }
            set { position = value; }
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {
        internal bool m_awoken;
        internal bool m_started;

        /// <summary>
        /// Runs the routine to its first yield at once; after `yield return null` it resumes in the
        /// next frame, after Update.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            Host.Step(new Host.Coroutine { m_owner = this, m_routine = routine });
        }
    }

    /// <summary>
    /// Plays Unity's part: the scene's objects, the frame loop and the messages it sends.
    /// </summary>
    public static class Host {
        internal class Coroutine {
            public MonoBehaviour m_owner;
            public IEnumerator m_routine;
            public int m_resumeFrame;
        }

        internal static List<GameObject> m_scene = new List<GameObject>();
        private static List<Coroutine> m_coroutines = new List<Coroutine>();
        private static int m_frame;

        /// <summary>
        /// A GameObject outside the scene, as a prefab in the project folder is: it gets no
        /// messages, only its copies do.
        /// </summary>
        public static GameObject Prefab(string name) {
            return new GameObject(name, false);
        }

        /// <summary>
        /// One frame: Awake for behaviours the host added, Start before the first Update, Update,
        /// coroutines, then OnPreRender and OnPostRender on objects that hold a Camera.
        /// </summary>
        public static void RunFrame(float deltaTime, bool leftButtonDown) {
            ++m_frame;
            Time.deltaTime = deltaTime;
            Input.m_leftButtonDown = leftButtonDown;
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>()) {
                Awake(behaviour);
            }
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours) {
                if (behaviour != null && !behaviour.m_started) {
                    behaviour.m_started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours) {
                Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in m_coroutines.ToArray()) {
                if (coroutine.m_resumeFrame <= m_frame) {
                    Step(coroutine);
                }
            }
            foreach (string message in new string[] { "OnPreRender", "OnPostRender" }) {
                foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>()) {
                    if (behaviour.camera != null) {
                        Send(behaviour, message);
                    }
                }
            }
            Input.m_leftButtonDown = false;
        }

        /// <summary>
        /// Destroys every scene object and forgets unsaved PlayerPrefs, as a restart of the
        /// program does; tests call it between cases.
        /// </summary>
        public static void Clear() {
            foreach (GameObject gameObject in m_scene.ToArray()) {
                Object.Destroy(gameObject);
            }
            m_coroutines.Clear();
            Time.deltaTime = 0f;
            PlayerPrefs.m_values = null;
        }

        internal static void Awake(Component component) {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && !behaviour.m_awoken) {
                behaviour.m_awoken = true;
                Send(behaviour, "Awake");
            }
        }

        internal static void Step(Coroutine coroutine) {
            m_coroutines.Remove(coroutine);
            if (coroutine.m_owner != null && coroutine.m_routine.MoveNext()) {
                coroutine.m_resumeFrame = m_frame + 1;
                m_coroutines.Add(coroutine);
            }
        }

        /// <summary>
        /// Finds the message by name, private ones and those of base classes too.
        /// </summary>
        private static void Send(MonoBehaviour behaviour, string message) {
            if (behaviour == null) {
                return;
            }
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
                MethodInfo method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) {
                    try {
                        method.Invoke(behaviour, null);
                    } catch (TargetInvocationException exception) {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }
}
