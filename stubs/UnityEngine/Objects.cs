// Stand-in for the Unity engine (UnityEngine.dll): objects, components, transforms, scripts and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model. GameObjects register in Runtime's object list and carry
    /// components, and scripts get messages such as Awake, OnEnable, Start and Update by name
    /// through reflection. Instantiate copies a hierarchy and then points copied fields at the
    /// copies. Each Runtime.Frame runs Start for new scripts, then FixedUpdate, Update and
    /// coroutines, and EndOfFrame then carries out pending destruction and any requested level
    /// load.
    /// </summary>
    public class Object
    {
        string objName;
        internal bool destroyed;

        public virtual string name { get => objName; set => objName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object ob ? this == ob : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the bare name, unlike Unity, where an object's ToString adds its type in
        /// parentheses after the name.
        /// </summary>
        public override string ToString() => name;

        public static Object Instantiate(Object original) => Instantiate<Object>(original);

        /// <summary>Copies a GameObject with its children and its components' fields into the scene.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null) throw new ArgumentException("Instantiate takes a GameObject or a Component");
            var map = new Dictionary<Object, Object>();
            GameObject copy = GameObject.Clone(go, null, map);
            foreach (var pair in map.ToList())
                if (pair.Value is Component c) Remap(c, map);
            copy.name = go.name + "(Clone)";
            copy.transform.position = go.transform.position;
            copy.Activate();
            return (T)map[original];
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var to))
                        f.SetValue(c, to);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { if (!(obj is null)) Runtime.toDestroy.Add(obj); }

        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the topmost object of the hierarchy even when a child is passed, unlike Unity,
            // where DontDestroyOnLoad works only for root objects and warns otherwise.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }
    }

    public enum PrimitiveType { Cube }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isActive = true, keepOnLoad, inScene = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Runtime.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => isActive;
        public bool activeInHierarchy => isActive && inScene && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (isActive == value) return;
            bool was = activeInHierarchy;
            isActive = value;
            if (!was && activeInHierarchy) Activate();
            else if (was && !activeInHierarchy)
                foreach (var b in Descendants().SelectMany(g => g.components).OfType<MonoBehaviour>()) b.Send("OnDisable", null);
        }

        internal IEnumerable<GameObject> Descendants()
        {
            yield return this;
            foreach (Transform c in transform.children.ToList())
                foreach (var g in c.gameObject.Descendants()) yield return g;
        }

        /// <summary>Awake and OnEnable for the scripts that became active.</summary>
        internal void Activate()
        {
            foreach (var g in Descendants().Where(g => g.activeInHierarchy).ToList())
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) b.Wake();
        }

        void Attach(Component c) { c.go = this; components.Add(c); }

        public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public T GetComponentInParent<T>() where T : class
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Calls Awake and OnEnable of a script at once, as Unity does.</summary>
        public Component AddComponent(Type type) => AddComponent(type, null);

        internal Component AddComponent(Type type, Action<Component> setFields)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            setFields?.Invoke(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.Wake();
            return c;
        }

        /// <summary>Calls the method of that name on each script of this object; an IEnumerator method starts as a coroutine.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                received |= b.Send(methodName, value);
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Active objects only, by name or by a "parent/child" path.</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (var go in Runtime.objects)
            {
                if (go.name != path[^1] || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = path.Length - 2;
                for (; i >= 0 && t.parent != null && t.parent.name == path[i]; i--) t = t.parent;
                if (i < 0 && (!name.StartsWith("/") || t.parent == null)) return go;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Runtime.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().mesh = Mesh.Cube();
            go.AddComponent<MeshRenderer>();
            go.AddComponent<BoxCollider>();
            return go;
        }

        internal static GameObject Clone(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(src.name) { tag = src.tag, isActive = src.isActive, inScene = true };
            map[src] = copy;
            map[src.transform] = copy.transform;
            copy.transform.CopyLocal(src.transform, parent);
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var cc = c.Copy();
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.children)
                Clone(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() where T : class => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponentInParent<T>() where T : class => go.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);

        /// <summary>
        /// A shallow copy of every field, public or private. Unity's Instantiate copies only
        /// serialized fields and gives list and array fields their own copies, while here the
        /// original and the clone share them.
        /// </summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so switching it calls neither OnEnable nor OnDisable, unlike Unity's
        /// enabled property, which sends those messages.
        /// </summary>
        public bool enabled = true;
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 localPos, localEuler, localScl = Vector3.one;
        Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 localEulerAngles { get => localEuler; set => localEuler = Wrap(value); }
        public Vector3 eulerAngles
        {
            get => parentT == null ? localEuler : Wrap(parentT.eulerAngles + localEuler);
            set => localEuler = Wrap(parentT == null ? value : value - parentT.eulerAngles);
        }
        public Quaternion rotation => Quaternion.Euler(eulerAngles);
        public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 d = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
        }

        public Matrix4x4 localToWorldMatrix => Matrix4x4.TRS(position, rotation, lossyScale);

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                Vector3 pos = position, euler = eulerAngles, scale = lossyScale;
                parentT?.children.Remove(this);
                parentT = value;
                parentT?.children.Add(this);
                position = pos;
                eulerAngles = euler;
                Vector3 ps = parentT == null ? Vector3.one : parentT.lossyScale;
                localScl = new Vector3(ps.x == 0 ? 0 : scale.x / ps.x, ps.y == 0 ? 0 : scale.y / ps.y, ps.z == 0 ? 0 : scale.z / ps.z);
            }
        }

        public Transform root => parentT == null ? this : parentT.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        /// <summary>A child by name, or a descendant by "child/grandchild" path; inactive ones too.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
                if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
            return t;
        }
        public Transform FindChild(string name) => Find(name);

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Translate(Vector3 v) => position += rotation * v;
        /// <summary>
        /// Adds the angles to the local Euler angles, which matches Unity's rotation in self space
        /// only for turns about z alone.
        /// </summary>
        public void Rotate(Vector3 euler) => localEulerAngles = localEuler + euler;

        internal void CopyLocal(Transform src, Transform newParent)
        {
            localPos = src.localPos; localEuler = src.localEuler; localScl = src.localScl;
            parentT = newParent;
            newParent?.children.Add(this);
        }

        static Vector3 Wrap(Vector3 e)
        {
            float W(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
            return new Vector3(W(e.x), W(e.y), W(e.z));
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Runtime.Start(this, routine, null);

        public Coroutine StartCoroutine(string methodName, object value = null) =>
            Runtime.Start(this, (IEnumerator)Call(methodName, value, out _), methodName);

        public void StopCoroutine(string methodName) =>
            Runtime.coroutines.ForEach(c => { if (c.owner == this && c.methodName == methodName) c.done = true; });

        public void StopAllCoroutines() => Runtime.coroutines.ForEach(c => { if (c.owner == this) c.done = true; });

        internal void Wake()
        {
            if (!awoken) { awoken = true; Send("Awake", null); }
            Send("OnEnable", null);
        }

        /// <summary>Calls a method by name, public or not, with the value where it takes one.</summary>
        internal object Call(string methodName, object value, out bool found)
        {
            MethodInfo m = null;
            for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
            found = m != null;
            if (m == null) return null;
            try
            {
                return m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        internal bool Send(string methodName, object value)
        {
            object result = Call(methodName, value, out bool found);
            if (result is IEnumerator routine) StartCoroutine(routine);
            return found;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal string methodName;
        internal object waitFor;
        internal double resumeAt;
        internal bool done;

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            waitFor = null;
            while (!done)
            {
                bool moved;
                try { moved = stack.Peek().MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!moved)
                {
                    stack.Pop();
                    done = stack.Count == 0;
                    continue;
                }
                object cur = stack.Peek().Current;
                if (cur is IEnumerator inner) { stack.Push(inner); continue; }
                waitFor = cur;
                if (cur is WaitForSeconds w) resumeAt = Time.now + w.seconds;
                return;
            }
        }

        internal bool Ready(bool endOfFrame)
        {
            if (done) return false;
            if (!owner.gameObject.activeInHierarchy || owner.destroyed) { done = true; return false; }
            switch (waitFor)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.now >= resumeAt - 1e-6;
                case Coroutine c: return !endOfFrame && c.done;
                default: return !endOfFrame;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Ignores the type, unlike Unity, which adds the required component when this script is
        /// added.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    /// <summary>The scene the engine runs: its objects, their scripts' calls each frame, and the coroutines.</summary>
    internal static class Runtime
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string levelToLoad;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { owner = owner, methodName = methodName };
            if (routine == null) { c.done = true; return c; }
            c.stack.Push(routine);
            c.Step();
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static List<MonoBehaviour> Scripts() => objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToList();

        internal static void Frame()
        {
            for (int guard = 0; guard < 10; guard++)
            {
                var fresh = Scripts().Where(b => !b.started).ToList();
                if (fresh.Count == 0) break;
                foreach (var b in fresh) { b.started = true; b.Send("Start", null); }
            }
            // FixedUpdate runs once per frame here, while Unity runs it on its fixed timestep,
            // zero or more times a frame.
            foreach (var b in Scripts()) if (b.started && b.enabled) b.Send("FixedUpdate", null);
            // LateUpdate is never sent here, unlike Unity, which calls it after Update each frame.
            foreach (var b in Scripts()) if (b.started && b.enabled) b.Send("Update", null);
            RunCoroutines(false);
            RunCoroutines(true);
            EndOfFrame();
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToList())
                if (c.Ready(endOfFrame)) c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        internal static void EndOfFrame()
        {
            foreach (var o in toDestroy.ToList())
            {
                if (o is GameObject go) Remove(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            toDestroy.Clear();
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                foreach (var go in objects.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList()) Remove(go);
                Application.loadedLevelName = level;
                Host.LevelLoaded(level);
            }
        }

        static void Remove(GameObject root)
        {
            foreach (var g in root.Descendants().ToList())
            {
                foreach (var b in g.components.OfType<MonoBehaviour>()) b.Send("OnDestroy", null);
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
                objects.Remove(g);
            }
            if (root.transform.parent != null) root.transform.parent = null;
        }
    }
}
