// Stand-in for Unity's Rigidbody. No physics is simulated: forces change the velocity, which the
// host may read.
namespace UnityEngine
{
    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public bool isKinematic;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (!isKinematic)
            {
                velocity = velocity + force * (1f / mass);
            }
        }
    }
}
