// Stand-in of the game engine's physics, plain: rigid bodies integrate forces and velocities with Euler
// steps, a joint holds its body at its offset from the connected body (the two move as one), bodies
// rest on a non-trigger collider beneath them with no bounce (a resting wheel rolls), colliders are
// axis-aligned bounds whose overlaps send the trigger and collision messages, rays test those bounds
// (not one they start inside), and a press on a collider sends OnMouseDown / OnMouseUp.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        public bool useGravity = true, isKinematic, freezeRotation;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        /// <summary>
        /// In this stub a body never sleeps, since WakeUp does nothing and IsSleeping always gives
        /// false. In Unity, bodies that come to rest fall asleep.
        /// </summary>
        public void WakeUp() { }
        public bool IsSleeping() => false;

        public void AddForce(Vector3 f) => AddForce(f, ForceMode.Force);
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddForce(Vector3 f, ForceMode mode)
        {
            if (isKinematic) return;
            // The velocity changes at once here, so reading velocity right after AddForce already
            // shows the change. In Unity, added forces only act at the next physics step.
            velocity += Change(f, mode);
        }
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));
        public void AddRelativeForce(Vector3 f) => AddForce(transform.TransformDirection(f));
        public void AddTorque(Vector3 t) => AddTorque(t, ForceMode.Force);
        public void AddTorque(float x, float y, float z) => AddTorque(new Vector3(x, y, z));
        public void AddTorque(Vector3 t, ForceMode mode)
        {
            if (isKinematic || freezeRotation) return;
            angularVelocity += Change(t, mode);
        }

        /// <summary>The change of velocity a force applied for one fixed step gives.</summary>
        Vector3 Change(Vector3 v, ForceMode mode) => mode switch
        {
            ForceMode.Acceleration => v * Time.fixedDeltaTime,
            ForceMode.Impulse => v / mass,
            _ => v * (Time.fixedDeltaTime / mass)
        };
        public void AddExplosionForce(float force, Vector3 at, float radius, float upwards, ForceMode mode)
        {
            var d = transform.position - at + Vector3.up * upwards;
            float dist = d.magnitude;
            if (radius > 0 && dist > radius) return;
            float k = radius > 0 ? 1 - dist / radius : 1;
            AddForce(d.normalized * force * k, mode);
        }

        internal void Integrate(float dt)
        {
            if (isKinematic || !gameObject.activeInHierarchy) return;
            if (useGravity) velocity += Physics.gravity * dt;
            if (drag > 0) velocity *= Math.Max(0, 1 - drag * dt);
            if (angularDrag > 0) angularVelocity *= Math.Max(0, 1 - angularDrag * dt);
            if (freezeRotation) angularVelocity = Vector3.zero;
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            transform.position += velocity * dt;
            if (!freezeRotation && angularVelocity.sqrMagnitude > 0)
                transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
        }
    }

    public class Joint : Component { public Rigidbody connectedBody; internal Vector3? offset; }
    public class ConfigurableJoint : Joint { }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
        protected virtual Vector3 LocalSize => Vector3.one;
        protected virtual Vector3 LocalCenter => Vector3.zero;
        public Bounds bounds
        {
            get
            {
                var s = Vector3.Scale(transform.lossyScale, LocalSize);
                return new Bounds(transform.TransformPoint(LocalCenter), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
        public bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = default;
            if (!bounds.IntersectRay(ray, out float d) || d > distance) return false;
            hit = new RaycastHit { collider = this, distance = d, point = ray.GetPoint(d) };
            return true;
        }
    }
    public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; protected override Vector3 LocalSize => size; protected override Vector3 LocalCenter => center; }
    /// <summary>
    /// Each axis of lossyScale scales the size separately here, so a non-uniform scale yields an
    /// ellipsoid-shaped box. Unity scales a sphere's radius by the largest absolute scale axis.
    /// </summary>
    public class SphereCollider : Collider { public Vector3 center; public float radius = 0.5f; protected override Vector3 LocalSize => Vector3.one * radius * 2; protected override Vector3 LocalCenter => center; }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static GameObject pressed;
        internal static void Reset() { touching.Clear(); pressed = null; gravity = new Vector3(0, -9.81f, 0); }

        static IEnumerable<Collider> Colliders() => Host.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);

        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask = -1) => Raycast(ray.origin, ray.direction, out hit, distance, layerMask);
        /// <summary>
        /// A layerMask of -1 includes every layer. Unity's default mask, DefaultRaycastLayers,
        /// leaves out the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = -1)
        {
            var ray = new Ray(origin, direction);
            hit = default;
            bool any = false;
            foreach (var c in Colliders())
                if (((1 << c.gameObject.layer) & layerMask) != 0 && !c.bounds.Contains(origin) && c.Raycast(ray, out var h, distance) && (!any || h.distance < hit.distance)) { hit = h; any = true; }
            return any;
        }

        internal static void Step(float dt)
        {
            var live = Host.AllObjects.Where(g => g.activeInHierarchy).ToList();
            var joints = live.SelectMany(g => g.GetComponents<Joint>()).Where(j => j.connectedBody != null && j.rigidbody != null).ToList();
            foreach (var j in joints) j.offset ??= j.connectedBody.transform.InverseTransformPoint(j.transform.position);
            // a jointed body moves with its connected body: they share one velocity, the momentum of all
            var groups = live.SelectMany(g => g.GetComponents<Rigidbody>()).GroupBy(rb => joints.FirstOrDefault(j => j.rigidbody == rb)?.connectedBody ?? rb).ToList();
            foreach (var g in groups.Where(g => g.All(rb => !rb.isKinematic)))
            {
                var v = g.Aggregate(Vector3.zero, (sum, rb) => sum + rb.velocity * rb.mass) / g.Sum(rb => rb.mass);
                foreach (var rb in g) rb.velocity = v;
            }
            foreach (var rb in Host.AllObjects.SelectMany(g => g.GetComponents<Rigidbody>()).ToList()) rb.Integrate(dt);
            foreach (var j in joints) j.transform.position = j.connectedBody.transform.TransformPoint(j.offset.Value);
            foreach (var g in groups.Where(g => g.All(rb => !rb.isKinematic))) Rest(g.Key, g.ToList(), dt);
            var cols = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    var ra = a.attachedRigidbody; var rb = b.attachedRigidbody;
                    // In this stub a kinematic body touching a static collider still gets
                    // OnCollision messages. Unity sends collision messages only when at least one
                    // of the two has a non-kinematic rigidbody.
                    if ((ra == null && rb == null) || ra == rb) continue;
                    if (a.bounds.Intersects(b.bounds)) now.Add((a, b));
                }
            foreach (var p in now.Where(p => !touching.Contains(p)).ToList()) Contact(p, "Enter");
            foreach (var p in touching.Where(p => !now.Contains(p)).ToList()) Contact(p, "Exit");
            foreach (var p in now.Where(p => touching.Contains(p)).ToList()) Contact(p, "Stay");
            touching.Clear();
            touching.UnionWith(now);
        }

        /// <summary>A group whose colliders sink into a non-trigger collider beneath them is lifted onto it and
        /// stops falling. Resting on more than one point (or on its own root) it stops turning; on one
        /// wheel, gravity turns it about that wheel; a resting wheel that is free to turn rolls.</summary>
        static void Rest(Rigidbody root, List<Rigidbody> group, float dt)
        {
            var all = Colliders().Where(c => !c.isTrigger).ToList();
            var sunk = new List<(Rigidbody rb, float depth)>();
            foreach (var c in all.Where(c => group.Contains(c.attachedRigidbody)))
                foreach (var o in all.Where(o => !group.Contains(o.attachedRigidbody)))
                {
                    Bounds a = c.bounds, b = o.bounds;
                    if (a.min.x < b.max.x && a.max.x > b.min.x && a.min.z < b.max.z && a.max.z > b.min.z && a.center.y >= b.max.y && a.min.y < b.max.y + 0.01f)
                        sunk.Add((c.attachedRigidbody, b.max.y - a.min.y));
                }
            if (sunk.Count == 0) return;
            float lift = Math.Max(0, sunk.Max(s => s.depth)), mass = group.Sum(rb => rb.mass);
            var resting = sunk.Where(s => s.depth >= lift - 0.01f).Select(s => s.rb).Distinct().ToList();
            foreach (var rb in group)
            {
                rb.transform.position += Vector3.up * lift;
                if (rb.velocity.y < 0) rb.velocity.y = 0;
            }
            if (resting.Count > 1 || resting.Contains(root)) root.angularVelocity = Vector3.zero;
            else { var d = root.position - resting[0].position; root.angularVelocity.z += gravity.y * d.x / d.sqrMagnitude * dt; }
            foreach (var w in resting.Where(w => w != root && !w.freezeRotation && w.collider is SphereCollider))
            {
                float r = w.collider.bounds.extents.y, impulse = -(w.velocity.x + w.angularVelocity.z * r) / (1 / mass + r * r / w.mass);
                foreach (var rb in group) rb.velocity.x += impulse / mass;
                w.angularVelocity.z += r * impulse / w.mass;
            }
        }

        static void Contact((Collider a, Collider b) p, string phase)
        {
            if (p.a.destroyed || p.b.destroyed || !p.a.enabled || !p.b.enabled) return;
            bool trigger = p.a.isTrigger || p.b.isTrigger;
            Tell(p.a, p.b, trigger, phase);
            Tell(p.b, p.a, trigger, phase);
        }

        static void Tell(Collider self, Collider other, bool trigger, string phase)
        {
            if (self.destroyed || other.destroyed) return;
            var targets = new List<GameObject> { self.gameObject };
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            object arg = trigger ? other : (object)new Collision { collider = other };
            foreach (var g in targets)
                foreach (var mb in g.GetComponents<MonoBehaviour>()) Host.SendTo(mb, (trigger ? "OnTrigger" : "OnCollision") + phase, arg);
        }

        /// <summary>A press on a collider sends OnMouseDown to its object, the release OnMouseUp.</summary>
        internal static void MouseEvents()
        {
            // Only OnMouseDown, OnMouseDrag and OnMouseUp are sent here. Unity also sends
            // OnMouseEnter, OnMouseOver, OnMouseExit and OnMouseUpAsButton.
            if (Input.GetMouseButtonDown(0))
            {
                var cam = Camera.main;
                pressed = null;
                if (cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out var hit)) pressed = hit.collider.gameObject;
                if (pressed != null) pressed.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            }
            else if (Input.GetMouseButton(0) && pressed != null) pressed.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
            if (Input.GetMouseButtonUp(0) && pressed != null)
            {
                pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                pressed = null;
            }
        }
    }
}
