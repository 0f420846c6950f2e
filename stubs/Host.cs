// Stand-in for the Unity engine: the frame loop, scenes, messages and coroutines, and the calls a host
// (the example, the tests) makes in Unity's place. See ../../shared/ENGINE.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wakeAt;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static string levelToLoad;
        static double now;
        static int frame;

        /// <summary>What the scripts threw during frames; Unity logs such an error and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        /// <summary>Empties the scene and the engine's state, as a new run of the game.</summary>
        public static void Reset()
        {
            objects.Clear(); doomed.Clear(); routines.Clear(); started.Clear(); scenes.Clear();
            pressed.Clear(); down.Clear(); errors.Clear();
            levelToLoad = null; now = 0; frame = 0;
            Time.timeScale = 1; Time.deltaTime = 0;
            Application.lastURL = null; Application.loadedLevelName = null; Application.quitCalled = false;
            PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        }

        /// <summary>An object that stays out of the scene, for Instantiate to copy, as a prefab asset.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        /// <summary>How Application.LoadLevel builds the scene of that name.</summary>
        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Input.GetKeyDown(key) is true in the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>One frame of dt seconds: Start where due, Update, coroutines, then destruction and scene loads.</summary>
        public static void Step(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            now += Time.deltaTime;
            down.Clear(); down.UnionWith(pressed); pressed.Clear();

            var behaviours = objects.Where(o => o.inScene && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours)
                if (Runs(behaviour) && started.Add(behaviour)) Call(behaviour, "Start");
            foreach (var behaviour in behaviours)
                if (Runs(behaviour) && started.Contains(behaviour)) Call(behaviour, "Update");
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.inScene || !routine.owner.gameObject.activeInHierarchy) routines.Remove(routine);
                else if (routine.frame < frame && now + 1e-4 >= routine.wakeAt) Advance(routine);
            }

            foreach (var obj in doomed.ToList()) Remove(obj);
            doomed.Clear();
            if (levelToLoad != null) Load();
        }

        static bool Runs(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.inScene && behaviour.gameObject.activeInHierarchy;

        static void Load()
        {
            var name = levelToLoad;
            levelToLoad = null;
            foreach (var obj in objects.Where(o => o.inScene && o.transform.parent == null && !o.kept).ToList()) Remove(obj);
            Application.loadedLevelName = name;
            if (scenes.TryGetValue(name, out var build)) build();
        }

        static void Remove(GameObject obj)
        {
            if (obj.destroyed) return;
            obj.transform.parent?.children.Remove(obj.transform);
            foreach (var child in obj.transform.children.ToList()) Remove(child.gameObject);
            obj.destroyed = obj.transform.destroyed = true;
            foreach (var component in obj.components) component.destroyed = true;
            objects.Remove(obj);
        }

        /// <summary>A frame's call of a message: what the script throws is kept and the frame goes on.</summary>
        internal static void Call(Component component, string methodName)
        {
            try { Send(component, methodName, null); }
            catch (Exception error) { Log(error); }
        }

        static void Log(Exception error)
        {
            if (error is TargetInvocationException { InnerException: not null } wrapped) error = wrapped.InnerException;
            errors.Add(error);
            Console.Error.WriteLine(error);
        }

        /// <summary>Calls the named method of the component, public or not, declared there or inherited; an IEnumerator runs as a coroutine.</summary>
        internal static bool Send(Component component, string methodName, object value)
        {
            if (!methods.TryGetValue((component.GetType(), methodName), out var method))
            {
                for (var type = component.GetType(); method == null && type != null; type = type.BaseType)
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                methods[(component.GetType(), methodName)] = method;
            }
            if (method == null) return false;
            var result = method.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
            if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)component, routine);
            return true;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            bool more;
            try { more = routine.body.MoveNext(); }
            catch (Exception error) { Log(error); more = false; }
            if (!more) { routines.Remove(routine); return; }
            routine.frame = frame;
            routine.wakeAt = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>Copies the object and its children into the scene; fields that point inside the copied tree point at the copies.</summary>
        internal static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            var copy = Copy(source, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = source.transform.position;
            copy.transform.localRotation = source.transform.rotation;
            foreach (var pair in copies)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, copies);
            foreach (var pair in copies)
                if (pair.Value is MonoBehaviour awake) Call(awake, "Awake");
            return (T)copies[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            if (source.transform is RectTransform) copy.AddComponent<RectTransform>();
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var component in source.components)
            {
                var twin = (Component)Activator.CreateInstance(component.GetType());
                twin.gameObject = copy;
                copy.components.Add(twin);
                copies[component] = twin;
            }
            foreach (var child in source.transform.children)
            {
                Copy(child.gameObject, copies).transform.Attach(copy.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(to, CopyValue(field.GetValue(from), copies));
        }

        static object CopyValue(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object obj) return copies.TryGetValue(obj, out var copy) ? copy : obj;
            if (value is Material material) return new Material { mainTexture = material.mainTexture };
            if (value is Object[] array)
            {
                var copied = (Object[])array.Clone();
                for (var i = 0; i < copied.Length; i++) copied[i] = (Object)CopyValue(copied[i], copies);
                return copied;
            }
            return value;
        }
    }

    public static class Time
    {
        /// <summary>The frame's time in seconds, scaled: a time scale of 0 stops movement and waits.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);
    }

    public static class Application
    {
        /// <summary>What the stand-in keeps for a reader: the URL last opened, the level last loaded, whether Quit was called.</summary>
        public static string lastURL, loadedLevelName;
        public static bool quitCalled;

        /// <summary>At the end of the frame every scene object not kept by DontDestroyOnLoad goes, and the named scene is built.</summary>
        public static void LoadLevel(string name) => Host.levelToLoad = name;
        public static void OpenURL(string url) => lastURL = url;
        public static void Quit() => quitCalled = true;
    }

    /// <summary>Saved values, kept in a plain file so that a value set in one run is read in the next.</summary>
    public static class PlayerPrefs
    {
        static string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        /// <summary>Setting it, even to the same place, reads the file anew.</summary>
        public static string FilePath { get => file; set { file = value; values = null; } }

        static Dictionary<string, int> Values => values ??= System.IO.File.Exists(file)
            ? System.IO.File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) { Values[key] = value; Save(); }

        public static void DeleteAll() { Values.Clear(); Save(); }

        static void Save()
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)));
            System.IO.File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }
    }
}
