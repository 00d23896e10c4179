using UnityEngine;

/// <summary>
/// The player's input and animations.
/// </summary>
public class PlayerController : MonoBehaviour
{
    // The forward input, which scales the knockback when the player rams a car.
    public float y;

    public void PlayerCollisionAnimation()
    {
        GetComponent<Animator>().SetTrigger("Collision");
    }
}
