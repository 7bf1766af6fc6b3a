// Stand-in for TextMeshPro's input field (TMPro.TMP_InputField, a UnityEngine.UI.Selectable): plain,
// not the package. The host sets text, as typing would.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour { }
}

namespace TMPro
{
    public class TMP_InputField : UnityEngine.UI.Selectable
    {
        public string text = "";
        public bool isFocused { get; private set; }

        public void ActivateInputField() => isFocused = true;
        public void DeactivateInputField() => isFocused = false;
    }
}
