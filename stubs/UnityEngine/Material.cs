// Stand-in for Unity's Material: its colour and texture.
namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Texture2D mainTexture;
    }
}
