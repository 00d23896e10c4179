// Stand-in for Unity's GameObject: a named, tagged holder of components in the host's scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (inScene && component is MonoBehaviour)
            {
                Host.Call(component, "Awake");
            }
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Host.objects.Find(gameObject => gameObject.active && gameObject.CompareTag(tag));
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        /// <summary>Calls the named one-argument method on every MonoBehaviour here, enabled or not.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A missing receiver passes silently in this stub, unlike Unity, which logs an error
            // by default, and inactive objects get the call, which Unity skips.
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Host.Call(component, methodName, value);
                }
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (Component component in components)
            {
                if (!(component is Transform))
                {
                    copy.Attach(component.Clone());
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }
}
