// A stand-in for the Unity engine, not Unity itself: objects, components and the scene graph, with
// only the members that the game's scripts, the start (example/) and the tests use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal readonly int id = ++count;
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || (Dead(a) && Dead(b)); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { if (obj) Host.doomed.Add(obj); }

        /// <summary>
        /// Marks the root of the object's hierarchy as kept even when called on a child, while
        /// Unity applies this only to root objects and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, (Vector3?)position, rotation);
        }

        static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, null, copies);
            copy.name = source.name + "(Clone)";
            foreach (var pair in copies.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, copies);
            if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
            Host.Wake(copy);
            return (T)copies[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            copies[source] = go;
            copies[source.transform] = go.transform;
            foreach (Component c in source.components.Skip(1))
            {
                var added = (Component)Activator.CreateInstance(c.GetType());
                added.gameObject = go;
                go.components.Add(added);
                copies[c] = added;
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, go.transform, copies);
            return go;
        }

        // Unity copies a script's serialized (public) fields; the stand-in's own components are copied whole.
        // References to parts of the original point at the copy's parts.
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool own = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields of game scripts are skipped, so one that Unity would copy
                    // because it is marked for serialization keeps its default in the clone; a
                    // public field of a type Unity cannot serialize, such as a dictionary, is
                    // shared by reference here.
                    if (!own && !f.IsPublic) continue;
                    object value = f.GetValue(from);
                    if (own && value is System.Collections.ICollection && !(value is Array)) continue;
                    if (value is Object o && copies.ContainsKey(o)) value = copies[o];
                    else if (value is Object[] array && array.Any(e => e != null && copies.ContainsKey(e)))
                    {
                        var mapped = (Object[])array.Clone();
                        for (int i = 0; i < mapped.Length; i++) if (mapped[i] != null && copies.ContainsKey(mapped[i])) mapped[i] = copies[mapped[i]];
                        value = mapped;
                    }
                    f.SetValue(to, value);
                }
            }
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return Found(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Found(typeof(T)).Cast<T>().ToArray(); }

        static IEnumerable<Object> Found(Type type)
        {
            return Host.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, prefab, kept;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Host.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool InScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (value) Host.Wake(this, !was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Host.Wake(this);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() != null) return t.gameObject.GetComponent<T>();
            return default(T);
        }

        // Calls the named method on every script of this object, private ones included, as Unity does.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Host.Call(b, methodName, value);
        }

        /// <summary>
        /// Compares whole names and takes the last active match; Unity also reads a name containing
        /// a slash as a path through the hierarchy, which this stub does not.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.Live().LastOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so switching it calls no OnEnable or OnDisable, unlike Unity's
        /// property; disabled colliders are still left out of the physics queries.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    /// <summary>Position and rotation relative to the parent; children follow their parent, turned with it.</summary>
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = p;
            rotation = r;
        }
    }
}
