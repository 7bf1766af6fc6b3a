// Stand-in for the engine's Transform: a parent, a local position and rotation (no scale); world
// readings are worked out through the parents. Plain, not the engine.
namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 localPosition;
        Quaternion local = Quaternion.identity;

        /// <summary>Setting it keeps the world pose.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform = value;
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation.Apply(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.rotation.inverse.Apply(value - parentTransform.position);
        }

        public Quaternion localRotation { get => local; set => local = value; }

        public Quaternion rotation
        {
            get => parentTransform == null ? local : parentTransform.rotation * local;
            set => local = parentTransform == null ? value : parentTransform.rotation.inverse * value;
        }

        /// <summary>
        /// eulerAngles and localEulerAngles can only be read in this stub, unlike Unity, where both
        /// can also be set; the stub has no scale either.
        /// </summary>
        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles => local.eulerAngles;
        public Vector3 forward => rotation.Apply(new Vector3(0, 0, 1));

        public void Rotate(float xAngle, float yAngle, float zAngle) => local = local * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction) => rotation.Apply(direction);
    }
}
