// Stand-in for Unity's Collider: what the host hands to the trigger messages.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
