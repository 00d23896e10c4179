// Stand-in for Unity's Component: a part of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>The components of type T on this GameObject and on all below it.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            // Inactive objects are searched too in this stub, unlike Unity, where
            // GetComponentsInChildren with no argument skips inactive GameObjects.
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform node, List<T> found)
        {
            foreach (Component component in node.gameObject.components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in node.children)
            {
                Collect(child, found);
            }
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }
}
