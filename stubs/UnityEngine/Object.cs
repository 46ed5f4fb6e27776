// Stand-in for the Unity engine (not Unity's code): objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        static Object Alive(Object o) => o is null || o.destroyed ? null : o;
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Engine.Clone((GameObject)(Object)original, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original, t => { t.position = position; t.rotation = rotation; });
        }
        public static void Destroy(Object obj) => Engine.doomed.Add(obj);
        public static void Destroy(Object obj, float t) => Engine.DestroyLater(obj, t);
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).transform.Root().gameObject.kept = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool self = true, prefab, kept;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeSelf => Check().self;
        public bool active => activeSelf;
        public bool activeInHierarchy => !destroyed && self && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (Check().self == value) return;
            bool was = activeInHierarchy;
            self = value;
            if (was != activeInHierarchy) Engine.Activate(this, value);
        }

        public T GetComponent<T>() => Check().components.OfType<T>().FirstOrDefault();
        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found) return found;
            return null;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T c = Attach(new T());
            if (!Engine.building && activeInHierarchy) Engine.Wake(c);
            return c;
        }
        internal T Attach<T>(T c) where T : Component
        {
            c.go = this;
            components.Add(c);
            return c;
        }
        GameObject Check() => destroyed ? throw new MissingReferenceException(name) : this;

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string name) : base("The object " + name + " has been destroyed") { }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public new string name { get => go.name; set => go.name = value; }
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.CompareTag(t);
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInParent<T>() where T : class => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken, started;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (awoken && go.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartRoutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => up;
            set
            {
                Vector3 at = position;
                bool was = go.activeInHierarchy;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = at;
                if (was != go.activeInHierarchy) Engine.Activate(go, !was);
            }
        }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal Transform Root() => up == null ? this : up.Root();

        public Vector3 position
        {
            get => up == null ? localPosition : up.position + localPosition;
            set => localPosition = up == null ? value : value - up.position;
        }
        public Quaternion rotation
        {
            get => up == null ? localRotation : up.rotation * localRotation;
            set => localRotation = value;
        }
        internal Vector3 lossyScale => up == null ? localScale : Vector3.Scale(up.lossyScale, localScale);

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
    }
}
