// Stand-in for the Unity engine (UnityEngine): only the members this project calls, so its code
// runs outside the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's console: both kinds of message go to the process console.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// The engine's preference store, kept in memory for the process.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return s_Values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            s_Values[key] = value;
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Values[key] = value;
        }
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        WindowsEditor,
        WindowsWebPlayer,
    }

    /// <summary>
    /// The host (the example, a test) sets the platform, as the device would.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform { get; set; }
    }

    /// <summary>
    /// The JNI bridge: a Java object is a C# object here, and its members are called by reflection.
    /// </summary>
    public class AndroidJavaObject
    {
        protected Type m_Type;
        protected object m_Object;

        internal AndroidJavaObject(Type type, object obj)
        {
            m_Type = type;
            m_Object = obj;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Invoke(methodName, args);
        }

        protected object Invoke(string methodName, object[] args)
        {
            Type[] argTypes = args.Select(arg => arg.GetType()).ToArray();
            return m_Type.GetMethod(methodName, argTypes).Invoke(m_Object, args);
        }
    }

    /// <summary>
    /// A Java class is the C# class whose full name is the Java class name.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null), null)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            object value = m_Type.GetField(fieldName).GetValue(null);
            if (typeof(T) == typeof(AndroidJavaObject))
                value = new AndroidJavaObject(value.GetType(), value);
            return (T)value;
        }
    }

    public class GameObject
    {
        private static readonly List<GameObject> s_Objects = new List<GameObject>();
        private readonly List<Component> m_Components = new List<Component>();

        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            s_Objects.Add(this);
        }

        /// <summary>
        /// The newest object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return s_Objects.LastOrDefault(go => go.name == name);
        }

        /// <summary>
        /// Calls the component's Awake as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
                awake.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>()
        {
            return m_Components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, private ones too, on each component that has it; the value is
        /// passed when the method takes one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in m_Components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent != null)
                    m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (m_Parent != null)
                    m_Parent.m_Children.Add(this);
            }
        }

        /// <summary>
        /// Follows child names along a path such as "a/b/c"; null when one is missing.
        /// </summary>
        public Transform Find(string path)
        {
            Transform node = this;
            foreach (string childName in path.Split('/'))
            {
                node = node.m_Children.FirstOrDefault(child => child.gameObject.name == childName);
                if (node == null)
                    return null;
            }
            return node;
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Nothing of this namespace is called; a type keeps the namespace in the assembly, for the
    /// behaviours' using.
    /// </summary>
    internal class EventSystem
    {
    }
}
