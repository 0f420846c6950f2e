// Stand-in for the Unity engine: objects, components and transforms, as the scripts of src/ call them.
// It renders nothing; see ../../shared/ENGINE.md for what it does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get => ownName; set => ownName = value; }

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static T Instantiate<T>(T original) where T : Object => Host.Instantiate(original);

        /// <summary>Takes effect at the end of the frame: the object and its children leave the scene.</summary>
        public static void Destroy(GameObject obj) => Host.doomed.Add(obj);

        public static void DontDestroyOnLoad(GameObject obj) => obj.kept = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, kept;

        public Transform transform { get; internal set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object joins the running scene.</summary>
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        internal bool inScene => !destroyed && !transform.root.gameObject.prefab;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Awake runs at once on an object of the scene; a prefab's components wake in their copies.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform rect)
            {
                rect.Take(transform);
                transform = rect;
                return component;
            }
            components.Add(component);
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is first activated.
            if (inScene) Host.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            if (transform is T own) return own;
            foreach (var component in components)
                if (component is T found) return found;
            return null;
        }

        /// <summary>The first active object of the scene with that name, else null.</summary>
        public static GameObject Find(string name)
        {
            // A name containing '/' is compared whole here, unlike Unity, which reads it as a path
            // through the hierarchy.
            foreach (var obj in Host.objects)
                if (obj.name == name && obj.inScene && obj.activeInHierarchy) return obj;
            return null;
        }

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        /// <summary>Calls the method of that name on every script of the object; throws when none has it, unless told not to.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            var received = false;
            foreach (var component in components.ToArray())
                received |= Host.Send(component, methodName, value);
            // In this stub a message with no receiver throws, unlike Unity, which logs an error
            // and carries on.
            if (!received && options == SendMessageOptions.RequireReceiver)
                throw new MissingMethodException(name, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now, and on from there in the frames to come.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        Quaternion ownRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get => ownRotation; set => ownRotation = value.normalized; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Setting it keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var worldPosition = position;
                var worldRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 position
        {
            // Parent scale plays no part here, unlike Unity, where a parent's localScale also
            // stretches the child's offset.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        public void LookAt(Transform target)
        {
            var to = target.position - position;
            var flat = MathF.Sqrt(to.x * to.x + to.z * to.z);
            rotation = Quaternion.Euler(-MathF.Atan2(to.y, flat) * Mathf.Rad2Deg, MathF.Atan2(to.x, to.z) * Mathf.Rad2Deg, 0);
        }

        internal void Attach(Transform newParent)
        {
            parentTransform = newParent;
            newParent.children.Add(this);
        }

        internal void Take(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            localScale = old.localScale;
            parentTransform = old.parentTransform;
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(old)] = this;
            foreach (var child in old.children) { child.parentTransform = this; children.Add(child); }
        }
    }

    public class RectTransform : Transform { }
}
