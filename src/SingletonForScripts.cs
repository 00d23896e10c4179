using UnityEngine;

/// <summary>
/// The same scene lookup as SingeltonBase, for scripts that do not derive from it.
/// </summary>
public static class SingletonForScripts<T> where T : MonoBehaviour
{
    public static T Instance
    {
        get { return SingeltonBase<T>.Instance; }
    }
}
