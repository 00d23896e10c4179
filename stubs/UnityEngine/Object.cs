// Stand-in for Unity's Object, the base of everything in a scene: the engine is not on these
// machines. A destroyed Object is false and == null, as in the engine.
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            // Two distinct destroyed objects are equal here; Unity compares them by instance ID,
            // so they differ.
            return (!a && !b) || ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object Instantiate(Object original)
        {
            // Any Object but a GameObject throws InvalidCastException here; Unity also clones
            // components.
            GameObject copy = ((GameObject)original).Clone(null);
            copy.name += "(Clone)";
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj, float seconds = 0f)
        {
            Host.destroys.Add((obj, Time.time + seconds));
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in Host.objects)
            {
                T found = gameObject.activeSelf ? gameObject.GetComponent<T>() : null;
                if (found)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
