// Stand-in for the engine's physics and camera (Collider, Rigidbody, CharacterController, Physics,
// Camera): boxes only, each an axis-aligned box around its object's position. Plain, not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public Vector3 center;
        public bool isTrigger;

        public Rigidbody attachedRigidbody => gameObject.GetComponent<Rigidbody>();

        internal Vector3 min => transform.position + center - size * 0.5f;
        internal Vector3 max => transform.position + center + size * 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public float drag;

        /// <summary>Mass 1: a force changes the velocity by force × deltaTime, an impulse by the force.</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity = velocity + force * (mode == ForceMode.Impulse ? 1 : Time.deltaTime);

        /// <summary>No torque: the point of the force does not matter.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
    }

    public class Collision { }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>
        /// Moves at once; a downward move that would sink into a solid box stops on its top. Each
        /// solid box touched after the move is told to the controller's object.
        /// </summary>
        public void Move(Vector3 motion)
        {
            var solids = Physics.Solids(this).ToList();
            var before = solids.Where(c => Physics.Overlap(this, c)).ToList();
            float bottom = min.y;
            transform.position = transform.position + motion;
            var floors = solids.Where(c => motion.y < 0 && !before.Contains(c) && Physics.Overlap(this, c) && c.max.y <= bottom + Physics.Epsilon).ToList();
            isGrounded = floors.Count > 0;
            if (isGrounded)
            {
                var p = transform.position;
                p.y = floors.Max(c => c.max.y) - center.y + size.y / 2;
                transform.position = p;
            }
            foreach (var c in solids.Where(c => Physics.Overlap(this, c, -Physics.Epsilon)))
                Engine.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = c });
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            direction.Normalize();
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera of the first active object tagged MainCamera.</summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera"))
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>The cursor is locked to the centre: the ray goes from the camera along its forward.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public static class Physics
    {
        internal const float Epsilon = 1e-4f;
        const float Gravity = -9.81f;
        internal static readonly Dictionary<(Collider, Collider), bool> pairs = new Dictionary<(Collider, Collider), bool>();

        static IEnumerable<Collider> Colliders() =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

        internal static IEnumerable<Collider> Solids(Collider self) =>
            Colliders().Where(c => !c.isTrigger && c.gameObject != self.gameObject);

        /// <summary>Whether the boxes overlap by more than the margin (a negative margin: touch).</summary>
        internal static bool Overlap(Collider a, Collider b, float margin = Epsilon)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            for (int i = 0; i < 3; i++)
                if (amin[i] >= bmax[i] - margin || amax[i] <= bmin[i] + margin) return false;
            return true;
        }

        /// <summary>The nearest box of an active object that the ray enters within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (var c in Colliders())
            {
                Vector3 min = c.min, max = c.max;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    if (ray.direction[i] == 0)
                    {
                        if (ray.origin[i] < min[i] || ray.origin[i] > max[i]) far = -1;
                        continue;
                    }
                    float t1 = (min[i] - ray.origin[i]) / ray.direction[i], t2 = (max[i] - ray.origin[i]) / ray.direction[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near > 0 && near <= far && near <= best)
                {
                    best = near;
                    hitInfo = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>
        /// Bodies move by their velocity, one axis at a time; a move into a solid box goes back and
        /// stops on that axis. Pairs that start to overlap (or to touch, for a blocked body) are told.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            var contacts = new HashSet<(Collider, Collider)>();
            foreach (var body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
            {
                if (body.useGravity) body.velocity.y += Gravity * deltaTime;
                body.velocity = body.velocity * System.Math.Max(0, 1 - body.drag * deltaTime);
                var own = body.GetComponent<Collider>();
                for (int i = 0; i < 3; i++)
                {
                    var step = new Vector3(0, 0, 0);
                    step[i] = body.velocity[i] * deltaTime;
                    if (step[i] == 0) continue;
                    var before = own == null ? new List<Collider>() : Solids(own).Where(c => Overlap(own, c)).ToList();
                    body.transform.position = body.transform.position + step;
                    var blocking = own == null ? new List<Collider>() : Solids(own).Where(c => !before.Contains(c) && Overlap(own, c)).ToList();
                    if (blocking.Count == 0) continue;
                    body.transform.position = body.transform.position - step;
                    var v = body.velocity;
                    v[i] = 0;
                    body.velocity = v;
                    blocking.ForEach(c => contacts.Add((own, c)));
                }
            }

            var now = new Dictionary<(Collider, Collider), bool>();
            var all = Colliders().ToList();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (trigger ? Overlap(a, b) : (a.attachedRigidbody || b.attachedRigidbody) && (Overlap(a, b) || contacts.Contains((a, b)) || contacts.Contains((b, a))))
                        now[(a, b)] = trigger;
                }
            foreach (var ((a, b), trigger) in now.Where(p => !pairs.ContainsKey(p.Key)))
            {
                Engine.Send(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision());
                Engine.Send(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision());
            }
            foreach (var ((a, b), _) in pairs.Where(p => p.Value && !now.ContainsKey(p.Key) && !p.Key.Item1.gameObject.destroyed && !p.Key.Item2.gameObject.destroyed))
            {
                Engine.Send(a.gameObject, "OnTriggerExit", b);
                Engine.Send(b.gameObject, "OnTriggerExit", a);
            }
            pairs.Clear();
            foreach (var p in now) pairs.Add(p.Key, p.Value);
        }
    }
}
