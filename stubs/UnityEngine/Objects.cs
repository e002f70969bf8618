// Stand-in for the 2-D engine's object model (UnityEngine): objects, game objects, components,
// scripts and the transform hierarchy, as ../shared/ENGINE.md describes. Not the engine: nothing is
// drawn or simulated here; Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null, as the scripts expect.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static T Instantiate<T>(T original) where T : Object => Clone(original, null, false, default, default);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Clone(original, parent, false, default, default);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Clone(original, null, true, position, rotation);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => Clone(original, parent, true, position, rotation);

        public static void Destroy(Object obj) => Host.ScheduleDestroy(obj, 0f);

        public static void Destroy(Object obj, float t) => Host.ScheduleDestroy(obj, t);

        /// <summary>
        /// Here the game object is only flagged to be kept, whether it is a child or a root. Unity
        /// keeps only root objects and moves them into a scene of their own.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            go.keepOnLoad = true;
        }

        static T Clone<T>(T original, Transform parent, bool placed, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var components = new List<Component>();
            GameObject copy = CopyTree(source, parent, map, components);
            copy.name = source.name + "(Clone)";
            if (placed)
            {
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            foreach (Component from in components)
                CopyFields(from, (Component)map[from], map);
            Host.Awaken(copy);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> components)
        {
            var go = new GameObject(source.name, source.transform is RectTransform);
            go.tag = source.tag;
            go.layer = source.layer;
            go.active = source.active;
            Transform from = source.transform, to = go.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            if (from is RectTransform fromRect)
            {
                ((RectTransform)to).sizeDelta = fromRect.sizeDelta;
                ((RectTransform)to).anchoredPosition = fromRect.anchoredPosition;
            }
            to.SetParent(parent, false);
            map[source] = go;
            map[from] = to;
            foreach (Component c in source.components.Skip(1))
            {
                Component copy = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType(), true) : c.ShallowCopy();
                copy.go = go;
                copy.destroyed = false;
                go.Attach(copy);
                map[c] = copy;
                components.Add(c);
            }
            foreach (Transform child in from.children)
                CopyTree(child.gameObject, to, map, components);
            return go;
        }

        // A script gets its public and [SerializeField] fields copied; a stand-in component all of
        // its state. References into the copied hierarchy point at the copies.
        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            bool script = from is MonoBehaviour;
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
            {
                if (script && t == typeof(MonoBehaviour))
                    break;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (script && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                        continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
            if (script)
                ((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out object mapped) ? mapped : o;
                case Array array:
                    var newArray = (Array)array.Clone();
                    for (int i = 0; i < array.Length; i++)
                        newArray.SetValue(CopyValue(array.GetValue(i), map), i);
                    return newArray;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list)
                        newList.Add(CopyValue(item, map));
                    return newList;
                // Dictionaries are copied with the same keys and values. Unity does not serialize
                // dictionaries, so its clones do not get these entries.
                case IDictionary dictionary:
                    var newDictionary = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry e in dictionary)
                        newDictionary[e.Key] = e.Value;
                    return newDictionary;
                case Events.UnityEventBase:
                    // Listeners added at run time are not part of the copy.
                    return Activator.CreateInstance(value.GetType());
                default:
                    return value;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool keepOnLoad;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, false) { }

        // The host asks for a RectTransform as in the engine: new GameObject(name, typeof(RectTransform)).
        public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform))) { }

        /// <summary>
        /// Of the public constructor's type list, only the choice of a RectTransform takes effect;
        /// none of the listed types is added as a component. Unity's constructor adds a component
        /// for every listed type.
        /// </summary>
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            Transform t = rect ? new RectTransform() : new Transform();
            t.go = this;
            components.Add(t);
            Host.Register(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value)
                Host.Awaken(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            Attach(c);
            Host.Awaken(this);
            return c;
        }

        internal void Attach(Component c)
        {
            components.Add(c);
            Host.Register(c);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        // The object itself first, then depth first in child order; inactive children are skipped.
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found)
        {
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children)
                if (child.gameObject.active)
                    Collect(child.gameObject, found);
        }

        public T GetComponentInParent<T>() => GetComponentsInParent<T>().FirstOrDefault();

        public T[] GetComponentsInParent<T>()
        {
            var found = new List<T>();
            for (Transform t = transform; t != null; t = t.parent)
                found.AddRange(t.gameObject.components.OfType<T>());
            return found.ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// Any tag string works here, and an unknown tag gives an empty array. Unity throws for a
        /// tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        // Calls the method on every script of the object, private ones too.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                Host.Call(script, methodName, value);
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;

        public Transform transform => go.transform;

        public string tag { get => go.tag; set => go.tag = value; }

        public override string name { get => go.name; set => go.name = value; }

        internal Component ShallowCopy() => (Component)MemberwiseClone();

        public T GetComponent<T>() => go.GetComponent<T>();

        public T[] GetComponents<T>() => go.GetComponents<T>();

        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();

        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();

        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

        public T[] GetComponentsInParent<T>() => go.GetComponentsInParent<T>();

        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;

        /// <summary>
        /// Setting the flag runs no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled { get => isEnabled; set => isEnabled = value; }

        public bool isActiveAndEnabled => isEnabled && !destroyed && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time);

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public bool IsInvoking(string methodName) => Host.invokes.Exists(i => i.owner == this && i.method == methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, null, routine);

        public Coroutine StartCoroutine(string methodName) => Host.StartRoutine(this, methodName, (IEnumerator)Host.Call(this, methodName));

        public Coroutine StartCoroutine(string methodName, object value) => Host.StartRoutine(this, methodName, (IEnumerator)Host.Call(this, methodName, value));

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Host.routines.Where(c => c.owner == this && c.method == methodName))
                c.stopped = true;
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent => parentTransform;

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Keeping the world position restores position and rotation but not scale, so localScale
        /// is left as it was. Unity adjusts localScale to keep the world scale.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
            }
        }

        // World values compose from the parents: translation, rotation and scale.
        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentTransform is null ? inParent : parentTransform.TransformPoint(inParent);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = parentTransform is null ? point : parentTransform.InverseTransformPoint(point);
            Vector3 p = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// These are plain values here and are not tied to the transform's position. In Unity,
        /// setting anchoredPosition moves the transform.
        /// </summary>
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
