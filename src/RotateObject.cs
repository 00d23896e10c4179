using UnityEngine;

/// <summary>
/// Spins its object while enabled.
/// </summary>
public class RotateObject : MonoBehaviour
{
    // Degrees a second about each axis.
    public Vector3 speed = new Vector3(0f, 360f, 180f);

    void Update()
    {
        transform.Rotate(speed * Time.deltaTime);
    }
}
