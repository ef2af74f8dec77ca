// A plain stand-in for Unity's engine: physics. Every collider is an axis-aligned box of the given
// size around its object; rigid bodies (mass 1) fall, stop against boxes and report collisions.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Each box here ignores the object's rotation and scale, unlike Unity, where a box collider
    /// turns and scales with its transform.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        internal bool Contains(Vector3 p, float margin = 0)
        {
            for (var i = 0; i < 3; i++)
                if (System.Math.Abs(p[i] - transform.position[i]) >= size[i] / 2 - margin) return false;
            return true;
        }

        internal bool Overlaps(Collider o)
        {
            for (var i = 0; i < 3; i++)
                if (System.Math.Abs(transform.position[i] - o.transform.position[i]) >= (size[i] + o.size[i]) / 2 - 1e-4f) return false;
            return true;
        }
    }

    public enum ForceMode { Force, Impulse }

    /// <summary>
    /// Bodies here have no mass, drag or rotation; AddForce in Force mode acts as it does on a
    /// Unity body of mass 1.
    /// </summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        internal List<Collider> contacts = new List<Collider>();

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime;
    }

    public class Collision
    {
        public GameObject gameObject => collider.gameObject;
        public Collider collider { get; internal set; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static IEnumerable<Collider> Colliders() =>
            PlayerLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();

        // The nearest box that the ray enters within maxDistance; a box that holds the ray's start
        // is skipped.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            foreach (var c in Colliders().Where(c => !c.Contains(ray.origin)))
            {
                float near = 0, far = maxDistance;
                for (var i = 0; i < 3 && near <= far; i++)
                {
                    float lo = c.transform.position[i] - c.size[i] / 2, hi = lo + c.size[i], d = ray.direction[i];
                    if (d == 0) { if (ray.origin[i] < lo || ray.origin[i] > hi) near = far + 1; continue; }
                    float t1 = (lo - ray.origin[i]) / d, t2 = (hi - ray.origin[i]) / d;
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near <= far && near < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = near };
            }
            return hitInfo.collider != null;
        }

        // One physics step: each moving body falls and moves axis by axis, stops where it would
        // enter a box it did not already overlap, and both objects hear of each new contact.
        internal static void Step()
        {
            var colliders = Colliders();
            foreach (var body in colliders.Select(c => c.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic).ToList())
            {
                var box = body.GetComponent<Collider>();
                var others = colliders.Where(c => c != box && !box.Overlaps(c)).ToList();
                var hits = new List<Collider>();
                body.velocity += gravity * Time.fixedDeltaTime;
                for (var i = 0; i < 3; i++)
                {
                    if (body.velocity[i] == 0) continue;
                    var p = body.transform.position;
                    var sign = System.Math.Sign(body.velocity[i]);
                    p[i] += body.velocity[i] * Time.fixedDeltaTime;
                    body.transform.position = p;
                    foreach (var o in others.Where(box.Overlaps).ToList())
                    {
                        p[i] = o.transform.position[i] - sign * (o.size[i] + box.size[i]) / 2;
                        body.transform.position = p;
                        var v = body.velocity;
                        v[i] = 0;
                        body.velocity = v;
                        hits.Add(o);
                    }
                }
                foreach (var o in hits.Except(body.contacts).ToList())
                {
                    // Only OnCollisionEnter is sent here; Unity also sends OnCollisionStay and
                    // OnCollisionExit.
                    PlayerLoop.SendAll(body.gameObject, "OnCollisionEnter", new Collision { collider = o });
                    PlayerLoop.SendAll(o.gameObject, "OnCollisionEnter", new Collision { collider = box });
                }
                body.contacts = hits;
            }
        }
    }
}
