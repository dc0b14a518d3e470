// Stand-in for the Unity engine: the host's side, which Unity does not have as code. It keeps the
// scene's objects, builds prefabs and scenes from recipes and runs one frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Component> toWake = new List<Component>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string sceneToLoad;
        internal static int building;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>A prefab: a GameObject kept out of the scene that builds each copy with its recipe.</summary>
        public static GameObject Prefab(string name, Action<GameObject> recipe)
        {
            GameObject prefab = new GameObject(name) { recipe = recipe };
            objects.Remove(prefab);
            return prefab;
        }

        public static void AddScene(string name, Action builder) { scenes[name] = builder; }

        /// <summary>Builds objects as a scene file would: Awake and OnEnable run once all of it exists.</summary>
        public static void Build(Action builder)
        {
            building++;
            try { builder(); }
            finally { building--; }
            if (building > 0) return;
            List<Component> waiting = new List<Component>(toWake);
            toWake.Clear();
            foreach (Component c in waiting) c.Wake();
        }

        internal static GameObject Build(GameObject copy, GameObject prefab)
        {
            Build(() => prefab.recipe(copy));
            return copy;
        }

        /// <summary>One frame: Start, physics, Update, animators, destroys, scene load, input.</summary>
        public static void Frame(float seconds)
        {
            Time.frameTime = seconds;
            Component[] frame = components.ToArray();
            foreach (Component c in frame)
                if (c is MonoBehaviour m && !m.started && Runs(m)) { m.started = true; Send(m, "Start"); }
            Physics2D.Step(Time.deltaTime);
            foreach (Component c in frame)
                if (c is MonoBehaviour m && m.started && Runs(m)) Send(m, "Update");
            foreach (Component c in frame)
                if (c is Animator a && Runs(a)) a.Step(Time.deltaTime);
            DestroyPending();
            if (sceneToLoad != null) LoadPending();
            Input.NextFrame();
        }

        static bool Runs(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void DestroyPending()
        {
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                if (o is GameObject go) Remove(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); components.Remove(c); }
                else o.destroyed = true;
            }
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            // As in Unity, a live behaviour hears OnDisable before it is destroyed; asked while the
            // object still hangs in its tree, so an inactive ancestor counts.
            foreach (Component c in go.components.ToArray())
                if (c is Behaviour b && b.awoken && Runs(b)) Send(c, "OnDisable");
            go.destroyed = true;
            go.transform.parent = null;
            foreach (Component c in go.components) { c.destroyed = true; components.Remove(c); }
            objects.Remove(go);
        }

        static void LoadPending()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.persistent) Remove(go);
            SceneManager.active = name;
            Build(scenes[name]);
            SceneManager.Loaded(name);
        }

        /// <summary>Destroys every object and clears the frame state, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Remove(go);
            toDestroy.Clear();
            toWake.Clear();
            sceneToLoad = null;
            SceneManager.Clear();
            Input.Clear();
            Time.timeScale = 1;
            Application.isQuitting = false;
        }

        // Unity calls message methods by name, private ones too, and logs what they throw.
        internal static void Send(Component c, string name, object arg = null)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = m;
            }
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogError($"{e.InnerException.GetType().Name} in {type.Name}.{name}: {e.InnerException.Message}"); }
        }

        // As Unity's loader does, a null serialised list, array or [Serializable] class gets a new value.
        internal static void InitSerializedFields(object o)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    Type ft = f.FieldType;
                    if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || ft.IsValueType || f.GetValue(o) != null) continue;
                    if (ft.IsArray) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(ft));
                    else if (ft.IsDefined(typeof(SerializableAttribute), false) && !ft.IsAbstract && ft != typeof(string) && !typeof(Object).IsAssignableFrom(ft)) f.SetValue(o, Activator.CreateInstance(ft));
                }
        }
    }
}
