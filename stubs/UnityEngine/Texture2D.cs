// Stand-in for Unity's Texture2D: its size only; there are no pixels.
namespace UnityEngine
{
    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            return true;
        }

        /// <summary>The engine uploads the pixels to the graphics card here; there is none.</summary>
        public void Apply()
        {
        }
    }
}
