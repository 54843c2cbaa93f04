// Stand-in for Unity (not Unity itself): objects, components, behaviours and transforms, with the
// plain behaviour that the game's scripts rely on. See ../shared/DESIGN.md for each member.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.destroyQueue.Add((obj, Time.time + t));
        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.Clone(null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.WakeAll();
            return clone;
        }

        internal Object CopyFields() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal int sceneHandle;
        bool active = true;

        public Transform transform { get; }
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            sceneHandle = Engine.sceneHandle;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value && !Engine.building) Engine.WakeAll();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            if (!Engine.building) Engine.WakeAll();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in components) if (c is T t) found.Add(t);
            return found.ToArray();
        }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour b) Engine.behaviours.Add(b);
            return component;
        }

        /// <summary>Copies this object, its components (field by field) and its children.</summary>
        internal GameObject Clone(Transform parent)
        {
            // The top clone is always active, unlike Unity, where a copy of an inactive object
            // stays inactive. This is what lets clones of templates under an inactive holder run.
            var clone = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = parent == null || active };
            clone.transform.SetParent(parent);
            clone.transform.localPosition = transform.localPosition;
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies reference fields as they are, so a copied script still
                // points at the original's objects. Unity instead redirects references inside the
                // copied hierarchy to the copies.
                var copy = (Component)c.CopyFields();
                if (copy is MonoBehaviour b) b.awoken = b.started = false;
                clone.Attach(copy);
            }
            for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.Clone(clone.transform);
            return clone;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            for (int i = transform.childCount - 1; i >= 0; i--) transform.GetChild(i).gameObject.DestroyNow();
            transform.SetParent(null);
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// This returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine. As in
        /// Unity, the routine runs to its first yield at once.
        /// </summary>
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            var coroutine = new Engine.Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            coroutine.Resume();
        }

        /// <summary>Calls a message (Awake, Start, Update, ...) if this behaviour's class has it.</summary>
        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // World position is just the sum of local positions up the parent chain. Rotation and
            // scale play no part, unlike Unity.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>Keeps the world position, as Unity's default does.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        /// <summary>Finds a child by a path of names such as "a/b", inactive children included.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(c => c.gameObject.name == part);
                if (current == null) return null;
            }
            return current;
        }
    }
}
