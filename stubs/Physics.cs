// Stand-in for Unity's camera and physics (UnityEngine.Camera, Physics): an orthographic camera
// looking along +z, and rays cast against the boxes of active BoxColliders.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>The screen is 800 by 800 pixels.</summary>
        const float Pixels = 800;
        public float orthographicSize = 5;

        /// <summary>
        /// This stub gives any Camera, unlike Unity, which gives the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault();

        float UnitsPerPixel => 2 * orthographicSize / Pixels;

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3(at.x + (point.x - Pixels / 2) * UnitsPerPixel, at.y + (point.y - Pixels / 2) * UnitsPerPixel, at.z + point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            var at = transform.position;
            return new Vector3((point.x - at.x) / UnitsPerPixel + Pixels / 2, (point.y - at.y) / UnitsPerPixel + Pixels / 2, point.z - at.z);
        }

        public Ray ScreenPointToRay(Vector3 point) => new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y, 0)), new Vector3(0, 0, 1));
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>The nearest active box that the ray meets within maxDistance; a box is the object's position, size times localScale.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            foreach (var box in Object.FindObjectsOfType<BoxCollider>())
            {
                // near starts at 0, so this stub hits a box around the ray's origin at distance 0,
                // unlike Unity, which skips colliders the ray starts inside.
                float near = 0, far = maxDistance;
                for (int axis = 0; axis < 3 && near <= far; axis++)
                {
                    float origin = ray.origin[axis], direction = ray.direction[axis];
                    float centre = box.transform.position[axis], half = box.size[axis] * box.transform.localScale[axis] / 2;
                    if (direction == 0)
                    {
                        if (Math.Abs(origin - centre) > half) near = far + 1;
                        continue;
                    }
                    float t1 = (centre - half - origin) / direction, t2 = (centre + half - origin) / direction;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && (hit.collider == null || near < hit.distance)) hit = new RaycastHit { collider = box, distance = near };
            }
            return hit.collider != null;
        }
    }
}
