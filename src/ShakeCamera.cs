using UnityEngine;

/// <summary>
/// The main camera's shake; nothing calls it yet.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
}
