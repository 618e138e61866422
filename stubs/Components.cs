// Stand-in for the Unity engine (not Unity): the built-in components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A 2D box of size, centred on its object; see Engine for when contacts are reported.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// No gravity; mass 1; the object moves by velocity each frame.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * Engine.FrameTime;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    /// <summary>
    /// A 3D box of size, centred on its object; used by the touch buttons.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        // The rays cast here run along z, so a hit is a ray whose x and y fall inside the box.
        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            Vector3 centre = transform.position;
            bool inside = System.Math.Abs(ray.origin.x - centre.x) <= size.x / 2 && System.Math.Abs(ray.origin.y - centre.y) <= size.y / 2;
            if (!inside || System.Math.Abs(centre.z - ray.origin.z) > maxDistance)
            {
                return false;
            }
            hit.point = new Vector3(ray.origin.x, ray.origin.y, centre.z);
            return true;
        }
    }

    /// <summary>
    /// A screen point is an offset in world units from the camera's centre: touching (x, y) casts
    /// a ray along z through the camera's x + x, y + y.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Ray(new Vector3(eye.x + position.x, eye.y + position.y, eye.z), new Vector3(0, 0, 1));
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            integers.TryGetValue(name, out value);
            return value;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
    }
}
