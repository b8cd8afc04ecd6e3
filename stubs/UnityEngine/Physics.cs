// Stand-in for the Unity engine (UnityEngine.dll): colliders and the ray cast that picks what a tap hits.
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public Bounds bounds => Physics.BoundsOf(gameObject);
    }

    public class BoxCollider : Collider { }
    public class MeshCollider : Collider { }
    public class Rigidbody : Component { }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider?.transform;
        public Vector3 point;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>The mesh's bounds times the scale where the object has a mesh, else its position and scale.</summary>
        internal static Bounds BoundsOf(GameObject go)
        {
            Transform t = go.transform;
            Vector3 s = t.lossyScale;
            s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
            Mesh mesh = go.GetComponent<MeshFilter>()?.mesh;
            if (mesh == null || mesh.vertices.Length == 0) return new Bounds(t.position, s);
            Bounds b = mesh.bounds;
            return new Bounds(t.TransformPoint(b.center), Vector3.Scale(b.size, s));
        }

        /// <summary>The nearest enabled collider on an active object whose bounds hold the ray's x and y.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var hits = Runtime.objects.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed)
                .Select(c => (c, b: c.bounds))
                .Where(h => ray.origin.x >= h.b.min.x && ray.origin.x <= h.b.max.x && ray.origin.y >= h.b.min.y && ray.origin.y <= h.b.max.y)
                .OrderBy(h => h.b.min.z).ToList();
            if (hits.Count == 0) return false;
            var (col, bounds) = hits[0];
            hitInfo = new RaycastHit { collider = col, point = new Vector3(ray.origin.x, ray.origin.y, bounds.min.z), distance = bounds.min.z - ray.origin.z };
            return true;
        }
    }
}
