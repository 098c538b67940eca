// Stand-in for Unity's UI Slider: only the value that SliderSembrando reads; the example program sets it.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float normalizedValue { get; set; }
    }
}
