// Stand-in for the Unity engine (UnityEngine): a plain replacement so that the game's scripts build
// and run here. Only the members that src/ calls; the frame loop that drives them is in Host.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static Object FindObjectOfType(Type type)
        {
            return Host.objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        // As in Unity, an object that its scene has dropped compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag here; Unity also calls OnEnable or OnDisable on the object's scripts
        /// and affects its children.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            Attach(component);
            if (component is MonoBehaviour behaviour) Host.Awake(behaviour);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        /// <summary>
        /// Calls the method on the first component that has it and stops, whereas Unity calls it on
        /// every script of the object that defines it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components)
            {
                var method = Host.FindMethod(component.GetType(), methodName);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                    return;
                }
            }
            Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Timer(this, methodName, Host.time + time)); }

        public void StartCoroutine(string methodName)
        {
            var routine = (System.Collections.IEnumerator)Host.FindMethod(GetType(), methodName).Invoke(this, null);
            if (routine.MoveNext()) Host.coroutines.Add(routine);
        }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition { get; set; }
        /// <summary>
        /// Same as localPosition here, since objects have no parents; in Unity, position is in
        /// world space.
        /// </summary>
        public Vector3 position { get { return localPosition; } set { localPosition = value; } }
        public Vector3 eulerAngles { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound: " + clip.name); }
        public void Pause() { Console.WriteLine("audio: " + name + " paused"); }
        public void UnPause() { Console.WriteLine("audio: " + name + " resumed"); }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public enum SystemLanguage { English, Japanese }
    public enum RuntimePlatform { Android, IPhonePlayer }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; set; } =
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
        public static RuntimePlatform platform { get; set; } =
            Environment.GetEnvironmentVariable("UNITY_PLATFORM") == "IPhonePlayer" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } =
            Environment.GetEnvironmentVariable("UNITY_OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isEditor { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 640 by 1136 here; Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 640; } }
        public static int height { get { return 1136; } }
    }

    public static class Resources
    {
        /// <summary>
        /// Does nothing and returns nothing here; in Unity it unloads unreferenced assets and
        /// returns an AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("error: " + message); }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius)
        {
            Console.WriteLine("gizmo: wire sphere at " + center + " radius " + radius + " " + color);
        }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
