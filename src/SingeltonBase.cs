using UnityEngine;

/// <summary>
/// Base of the scene's managers: Instance is the live T in the scene, looked up again once the one
/// found before is destroyed.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
    static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }
}
