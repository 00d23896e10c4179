// Stand-in for Unity's UI Text: nothing is drawn; it holds its text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
