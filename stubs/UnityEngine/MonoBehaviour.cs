// Stand-in for Unity's MonoBehaviour: the host calls Awake, Start, Update and the contact messages
// by name, and runs its coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Step(this, routine);
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.started = false;
            return copy;
        }
    }
}
