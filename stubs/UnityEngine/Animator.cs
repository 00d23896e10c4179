// Stand-in for Unity's Animator: nothing is animated; it keeps the trigger last set.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string trigger;

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }
}
