// Stand-in for the standard water's UnityStandardAssets.Water.WaterBase: only the material that the
// water scripts of src/ write to. Plain, not the package.
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class WaterBase : MonoBehaviour
    {
        public Material sharedMaterial;
    }
}
