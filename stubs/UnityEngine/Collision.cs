// Stand-in for Unity's Collision: the contact the host hands to OnCollisionEnter.
namespace UnityEngine
{
    public class Collision
    {
        public readonly GameObject gameObject;

        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }
}
