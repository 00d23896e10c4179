// Stand-in for Unity's Renderer: nothing is drawn; each renderer has a material of its own.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component Clone()
        {
            Renderer copy = (Renderer)base.Clone();
            copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
            return copy;
        }
    }
}
