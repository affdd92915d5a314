// Stand-in for the Unity engine's 2D physics: colliders as boxes or circles sized in world units,
// point raycasts and the overlap test behind trigger messages. No bodies, forces or sweeps.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal Vector2 center { get { return transform.position; } }

        /// <summary>The point of the shape nearest to p; p itself when p lies inside.</summary>
        internal virtual Vector2 Nearest(Vector2 p) { return p; }

        internal bool Contains(Vector2 p) { Vector2 n = Nearest(p); return n.x == p.x && n.y == p.y; }

        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            if (b is CircleCollider2D) return b.Contains(a.Nearest(b.center));
            if (a is CircleCollider2D) return a.Contains(b.Nearest(a.center));
            BoxCollider2D x = (BoxCollider2D)a, y = (BoxCollider2D)b;
            return System.Math.Abs(x.center.x - y.center.x) <= (x.size.x + y.size.x) / 2 && System.Math.Abs(x.center.y - y.center.y) <= (x.size.y + y.size.y) / 2;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 Nearest(Vector2 p)
        {
            Vector2 c = center;
            return new Vector2(System.Math.Clamp(p.x, c.x - size.x / 2, c.x + size.x / 2), System.Math.Clamp(p.y, c.y - size.y / 2, c.y + size.y / 2));
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 Nearest(Vector2 p)
        {
            Vector2 c = center;
            float dx = p.x - c.x, dy = p.y - c.y, d = (float)System.Math.Sqrt(dx * dx + dy * dy);
            return d <= radius ? p : new Vector2(c.x + dx * radius / d, c.y + dy * radius / d);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        /// <summary>
        /// A cast from a point: the enabled collider nearest the camera, on an active object of a layer
        /// in the mask, that lies under the point. The direction and distance do not matter.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            return new RaycastHit2D
            {
                collider = Engine.Live().Where(o => (layerMask & (1 << o.layer)) != 0).SelectMany(o => o.components).OfType<Collider2D>()
                    .Where(c => c.enabled && c.Contains(origin)).OrderBy(c => c.transform.position.z).FirstOrDefault()
            };
        }
    }
}
