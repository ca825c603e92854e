// Stand-in for the Unity engine (UnityEngine): the scene objects, components and the player loop
// that the frame's scripts use, and no more. The host (example/, tests/) builds the scene and
// calls PlayerLoop.Step once a frame. No renderer, physics or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name = string.Empty;
        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        /// <summary>
        /// Only a GameObject can be copied here: passing a component fails with an exception,
        /// whereas Unity copies the component's whole object and returns the matching component on
        /// the copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return GameObject.Clone(original as GameObject) as T;
        }

        public static void Destroy(Object obj)
        {
            // Destruction here is immediate, and anything but a GameObject is ignored; Unity
            // destroys after the current frame's update, removes a destroyed component and calls
            // OnDestroy.
            if (obj is GameObject go)
                go.DestroyTree();
        }

        /// <summary>The components of that type on active objects, in the order they were made.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToArray();
        }

        internal Object CloneObject() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// Gives only the name, whereas Unity's ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool m_Active = true;

        public string tag = "Untagged";
        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain Transform to
            // objects that are not UI.
            var t = new RectTransform();
            t.gameObject = this;
            components.Add(t);
            if (inScene)
                scene.Add(this);
        }

        public void SetActive(bool value)
        {
            if (m_Active == value)
                return;
            bool wasActive = activeInHierarchy;
            m_Active = value;
            if (wasActive != activeInHierarchy)
                PlayerLoop.ActivationChanged(this, activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                PlayerLoop.behaviours.Add(mb);
                if (activeInHierarchy)
                    PlayerLoop.Wake(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t)
                    return t;
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            // Inactive children are searched as well, as GetComponentInParent below searches
            // inactive parents; Unity's forms without includeInactive skip inactive objects.
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in transform)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>Calls the method of that name, private ones too, on each component.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
            {
                // When no component has the method this stays silent, while Unity's SendMessage by
                // default logs an error for a message with no receiver.
                MethodInfo m = PlayerLoop.FindMethod(c.GetType(), methodName);
                if (m != null)
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        /// <summary>Finds an active object by name, or by a "a/b/c" path of names.</summary>
        public static GameObject Find(string name)
        {
            // Empty parts are dropped, so a leading '/' does not limit the search to root objects
            // as it does in Unity.
            string[] path = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var go in scene)
            {
                if (!go.activeInHierarchy)
                    continue;
                Transform t = go.transform;
                int i = path.Length - 1;
                while (i >= 0 && t != null && t.name == path[i])
                {
                    t = t.parent;
                    i--;
                }
                if (i < 0)
                    return go;
            }
            return null;
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(original, null, map);
            foreach (var pair in map)
            {
                if (!(pair.Value is Component c))
                    continue;
                foreach (FieldInfo f in AllFields(c.GetType()))
                {
                    object v = f.GetValue(c);
                    if (v != null && map.TryGetValue(v, out object mapped))
                        f.SetValue(c, mapped);
                }
            }
            if (copy.activeInHierarchy)
                PlayerLoop.ActivationChanged(copy, true);
            return copy;
        }

        private static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.m_Active = original.m_Active;
            copy.components.Clear();
            map[original] = copy;
            foreach (var c in original.components)
            {
                // MemberwiseClone also copies private fields that Unity would not serialize, and a
                // list or array field ends up shared with the original; only fields holding an
                // Object are remapped to the copies below, while Unity also remaps references
                // inside serialized lists and arrays.
                var cc = (Component)c.CloneObject();
                cc.gameObject = copy;
                if (cc is Transform ct)
                    ct.ResetHierarchy(parent);
                if (cc is MonoBehaviour mb)
                {
                    mb.ResetState();
                    PlayerLoop.behaviours.Add(mb);
                }
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in original.transform)
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        internal static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (; type != null && type != typeof(Object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Object).IsAssignableFrom(f.FieldType))
                        yield return f;
        }

        internal void DestroyTree()
        {
            SetActive(false);
            foreach (Transform child in transform.ToArray())
                child.gameObject.DestroyTree();
            transform.SetParent(null);
            scene.Remove(this);
            foreach (var c in components)
                PlayerLoop.behaviours.Remove(c as MonoBehaviour);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it calls neither OnEnable nor OnDisable, as setting Unity's
        /// enabled property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal void ResetState()
        {
            awoken = started = false;
            coroutines = new List<Coroutine>();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(routine);
            if (co.Step())
                coroutines.Add(co);
            return co;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>
    /// A running coroutine: a yielded IEnumerator runs nested, a yielded WWW waits until it is
    /// done, any other value waits one frame.
    /// </summary>
    public class Coroutine
    {
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private WWW m_Wait;

        internal Coroutine(IEnumerator routine) { m_Stack.Push(routine); }

        /// <summary>Runs to the next yield; false once the coroutine has ended.</summary>
        internal bool Step()
        {
            if (m_Wait != null && !m_Wait.isDone)
                return true;
            m_Wait = null;
            while (m_Stack.Count > 0)
            {
                bool more;
                try
                {
                    more = m_Stack.Peek().MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                    return false;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                object current = m_Stack.Peek().Current;
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                // A yielded Coroutine waits only one frame here, where Unity waits until that
                // coroutine has finished.
                m_Wait = current as WWW;
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The player loop: the host calls Step once a frame. Awake and OnEnable run when a component
    /// is added or its object activated, Start once before the first Update.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public static void Step()
        {
            MonoBehaviour[] live = behaviours.Where(Runs).ToArray();
            foreach (var b in live)
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (var b in live)
                if (Runs(b))
                    Call(b, "Update");
            // Coroutines of inactive objects still step here; Unity stops an object's coroutines
            // when the object is deactivated.
            foreach (var b in behaviours.ToArray())
                foreach (var co in b.coroutines.ToArray())
                    if (!co.Step())
                        b.coroutines.Remove(co);
            foreach (var b in live)
                if (Runs(b))
                    Call(b, "LateUpdate");
            Time.frameCount++;
        }

        private static bool Runs(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy && behaviours.Contains(b);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled)
                Call(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (var c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour b))
                    continue;
                if (active)
                    Wake(b);
                else if (b.enabled)
                    Call(b, "OnDisable");
            }
            foreach (Transform child in go.transform.ToArray())
                if (child.gameObject.activeSelf)
                    ActivationChanged(child.gameObject, active);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                if (m != null)
                    return m;
            }
            return null;
        }

        /// <summary>Calls a message method; an exception is logged, as the engine does.</summary>
        internal static void Call(MonoBehaviour b, string name)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null || m.GetParameters().Length != 0)
                return;
            try
            {
                object ret = m.Invoke(b, null);
                if (ret is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform m_Parent;
        private List<Transform> m_Children = new List<Transform>();
        private Vector3 m_Euler;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return m_Parent; } set { SetParent(value); } }
        public IEnumerator GetEnumerator() { return m_Children.ToList().GetEnumerator(); }
        internal Transform[] ToArray() { return m_Children.ToArray(); }

        internal void ResetHierarchy(Transform parent)
        {
            m_Children = new List<Transform>();
            m_Parent = null;
            if (parent != null)
                SetParent(parent, false);
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (m_Parent != null)
                m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null)
                parent.m_Children.Add(this);
            if (worldPositionStays)
                position = world;
        }

        /// <summary>A child by name, or by a "a/b" path of names below this one.</summary>
        public Transform FindChild(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.m_Children.FirstOrDefault(c => c.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public Transform Find(string name) { return FindChild(name); }

        public Vector3 localEulerAngles
        {
            get { return m_Euler; }
            // Angles come back as set, wrapped into 0 to 360, so (-30, 400, 0) reads (330, 40, 0);
            // Unity keeps a rotation and may give back another triple of angles for it.
            set { m_Euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        private static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }

        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            // Only this transform's own localScale is applied to the point; Unity's TransformPoint
            // also applies the scales of all its parents.
            return position + TransformDirection(Vector3.Scale(localScale, point));
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = InverseTransformDirection(point - position);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }

        /// <summary>Rotates a direction by this object's rotation in the world.</summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            for (Transform t = this; t != null; t = t.m_Parent)
                direction = Rotate(t.m_Euler, direction);
            return direction;
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            var chain = new List<Transform>();
            for (Transform t = this; t != null; t = t.m_Parent)
                chain.Insert(0, t);
            foreach (var t in chain)
                direction = Unrotate(t.m_Euler, direction);
            return direction;
        }

        // The engine's Euler order: z first, then x, then y.
        private static Vector3 Rotate(Vector3 euler, Vector3 v)
        {
            v = RotZ(v, euler.z);
            v = RotX(v, euler.x);
            return RotY(v, euler.y);
        }

        private static Vector3 Unrotate(Vector3 euler, Vector3 v)
        {
            v = RotY(v, -euler.y);
            v = RotX(v, -euler.x);
            return RotZ(v, -euler.z);
        }

        private static Vector3 RotX(Vector3 v, float deg)
        {
            double a = deg * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            return new Vector3(v.x, (float)(c * v.y - s * v.z), (float)(s * v.y + c * v.z));
        }

        private static Vector3 RotY(Vector3 v, float deg)
        {
            double a = deg * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            return new Vector3((float)(c * v.x + s * v.z), v.y, (float)(-s * v.x + c * v.z));
        }

        private static Vector3 RotZ(Vector3 v, float deg)
        {
            double a = deg * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            return new Vector3((float)(c * v.x - s * v.y), (float)(s * v.x + c * v.y), v.z);
        }

        /// <summary>Moves along this object's own axes.</summary>
        public void Translate(Vector3 translation)
        {
            position = position + TransformDirection(translation);
        }

        /// <summary>Turns the forward axis toward a point in the world, with no roll.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (m_Parent != null)
                d = m_Parent.InverseTransformDirection(d);
            if (d.magnitude == 0)
                return;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Asin(d.y / d.magnitude) * 180 / Math.PI);
            localEulerAngles = new Vector3(pitch, yaw, 0);
        }
    }

    /// <summary>Every object's transform here; anchoredPosition3D is its localPosition.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }

    public class Collider : Component
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
