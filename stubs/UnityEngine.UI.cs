// Stand-in for the engine's UI package (UnityEngine.UI): the label, slider and button fields that the
// scripts read and set. Nothing is drawn; the host shows them as text.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
