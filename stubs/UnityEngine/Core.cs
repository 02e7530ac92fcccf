// A stand-in for the Unity engine, not Unity itself: objects, components, transforms and
// coroutines, with only the members that the game's scripts and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies a prefab or scene object, children included, at a world position.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var clone = GameObject.Copy((GameObject)(Object)original, null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return (T)(Object)Wake(clone);
        }

        /// <summary>Copies an object under a parent, keeping the original's local placement.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object =>
            (T)(Object)Wake(GameObject.Copy((GameObject)(Object)original, parent));

        static GameObject Wake(GameObject clone)
        {
            clone.name += "(Clone)";
            PlayerLoop.Awake(PlayerLoop.Behaviours(PlayerLoop.Tree(clone)));
            return clone;
        }

        /// <summary>Removes a game object and its children at the end of the frame.</summary>
        public static void Destroy(Object obj) => PlayerLoop.doomed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Adds a component; a RectTransform takes the place of the Transform.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        /// <summary>The first active object in the scene with that name, or null.</summary>
        public static GameObject Find(string name) => PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.components = original.components.Select(c => c.Copy(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.Attach(parent);
            foreach (var child in original.transform.children.ToArray())
                Copy(child.gameObject, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>A copy of this component's fields for a cloned object.</summary>
        internal virtual Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>Position and rotation relative to a parent; scale is always one.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var worldPosition = position;
                var worldRotation = rotation;
                Attach(value);
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        internal void Attach(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.rotation * localPosition + parent.position;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>Moves in this transform's own space.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        internal override Component Copy(GameObject owner)
        {
            var copy = (Transform)base.Copy(owner);
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        /// <summary>Runs the routine to its first yield now; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(new PlayerLoop.Routine { owner = this, steps = routine });

        internal override Component Copy(GameObject owner)
        {
            var copy = (MonoBehaviour)base.Copy(owner);
            copy.awake = copy.started = false;
            return copy;
        }
    }

    /// <summary>A coroutine's wait, on the player loop's clock.</summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float until;
        public WaitForSecondsRealtime(float time) => until = Time.time + time;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
