// Stand-in for Unity's Camera: nothing is rendered.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The camera on the object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                GameObject camera = GameObject.FindWithTag("MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }
    }
}
