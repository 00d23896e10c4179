// Stand-in for Unity's ConstantForce: the force it would apply every physics step.
namespace UnityEngine
{
    public class ConstantForce : Behaviour
    {
        public Vector3 force;
    }
}
