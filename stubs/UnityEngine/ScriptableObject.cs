// Stand-in for Unity's ScriptableObject: a data asset; CreateInstance gives one with its defaults.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }
}
