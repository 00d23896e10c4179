// Stand-in for Unity's UI Image: nothing is drawn; it holds its sprite.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
