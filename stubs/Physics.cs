// A stand-in for the Unity engine, not Unity itself: 2D bodies that move by their velocity, circle and
// box colliders, trigger messages and the overlap query that the game's scripts use. There is no
// collision response: the tanks stop by their own sensors.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    /// <summary>
    /// Bodies in this stub never fall, because the step moves them by velocity alone, whereas a
    /// Unity Rigidbody2D is pulled by gravity unless its gravity scale is zero.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>Adds the force turned by the body's rotation, with a mass of 1.</summary>
        public void AddRelativeForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            velocity = velocity + (Vector2)(transform.rotation * (Vector3)force) * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
        internal abstract bool Hits(Vector2 center, float radius);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override bool Hits(Vector2 center, float r) { return ((Vector2)transform.position - center).magnitude < radius + r; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        /// <summary>
        /// Gives the half-extents of the turned box's upright bounds, so overlap tests treat a
        /// rotated box as that larger upright box; Unity tests the turned box itself.
        /// </summary>
        internal Vector2 Half
        {
            get
            {
                Vector3 half = transform.rotation * new Vector3(size.x / 2, size.y / 2, 0);
                return new Vector2(Math.Abs(half.x), Math.Abs(half.y));
            }
        }

        internal override bool Hits(Vector2 center, float r)
        {
            Vector2 p = transform.position, half = Half;
            return new Vector2(Math.Max(Math.Abs(center.x - p.x) - half.x, 0), Math.Max(Math.Abs(center.y - p.y) - half.y, 0)).magnitude < r;
        }
    }

    public static class Physics2D
    {
        static HashSet<(int, int)> touching = new HashSet<(int, int)>();

        static List<Collider2D> Colliders()
        {
            return Host.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider2D>().Where(c => c.enabled).ToList();
        }

        /// <summary>The first collider on the given layers that overlaps the circle, else null.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            return Colliders().FirstOrDefault(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Hits(point, radius));
        }

        /// <summary>Moves the bodies, then sends OnTriggerEnter2D to both sides of each pair that starts to overlap.</summary>
        internal static void Step(float dt)
        {
            foreach (Rigidbody2D body in Host.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Rigidbody2D>())
                body.transform.position = body.transform.position + (Vector3)(body.velocity * dt);
            List<Collider2D> all = Colliders();
            var now = new HashSet<(int, int)>();
            var entered = new List<Collider2D[]>();
            for (int i = 0; i < all.Count; i++)
            {
                Rigidbody2D bodyA = all[i].attachedRigidbody;
                if (bodyA == null) continue;
                for (int j = 0; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    Rigidbody2D bodyB = b.attachedRigidbody;
                    if (!(a.isTrigger || b.isTrigger) || bodyB == bodyA || (bodyB != null && j < i) || !Overlap(a, b)) continue;
                    now.Add((a.id, b.id));
                    if (!touching.Contains((a.id, b.id))) entered.Add(new[] { a, b });
                }
            }
            // Pairs that part are simply dropped from the set, which lets them enter again later;
            // unlike Unity, no OnTriggerStay2D or OnTriggerExit2D is ever sent.
            touching = now;
            foreach (Collider2D[] pair in entered)
            {
                if (pair[0].gameObject.activeInHierarchy) pair[0].gameObject.SendMessage("OnTriggerEnter2D", pair[1]);
                if (pair[1].gameObject.activeInHierarchy) pair[1].gameObject.SendMessage("OnTriggerEnter2D", pair[0]);
            }
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (b is CircleCollider2D circle) return a.Hits(circle.transform.position, circle.radius);
            if (a is CircleCollider2D other) return b.Hits(other.transform.position, other.radius);
            Vector2 ha = ((BoxCollider2D)a).Half, hb = ((BoxCollider2D)b).Half;
            Vector2 d = (Vector2)a.transform.position - (Vector2)b.transform.position;
            return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y;
        }
    }
}
