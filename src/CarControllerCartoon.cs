using UnityEngine;

/// <summary>
/// A car that drives through the town; a wrecked one is dead until it is back in service.
/// </summary>
public class CarControllerCartoon : MonoBehaviour
{
    public bool isDead;
}
