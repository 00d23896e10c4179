using UnityEngine;

/// <summary>
/// A human that is either animated or a ragdoll.
/// </summary>
public class HumanAI : MonoBehaviour
{
    bool ragdoll;

    public void ToggleRagdoll()
    {
        ragdoll = !ragdoll;
        GetComponent<Animator>().enabled = !ragdoll;
        foreach (Rigidbody body in GetComponentsInChildren<Rigidbody>())
        {
            body.isKinematic = !ragdoll;
        }
    }
}
