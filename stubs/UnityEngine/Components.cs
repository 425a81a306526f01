// A stand-in for Unity's engine: renderers, GUI textures, 2D physics, the camera and ray casts.
// Not Unity's code; only the members that the scripts in src/ and the host's part call.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class GUITexture : Behaviour
    {
        // The area on screen, in pixels, that a touch must fall in.
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public Vector2 velocity;

        // An impulse changes the velocity by force / mass at once; a force acts over one fixed
        // step of 0.02 s, since nothing here steps the physics.
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            float scale = (mode == ForceMode2D.Impulse ? 1f : 0.02f) / mass;
            velocity = new Vector2(velocity.x + force.x * scale, velocity.y + force.y * scale);
        }
    }

    // Set by the host for the collision it sends; gameObject is the other object.
    public class Collision2D
    {
        public Vector2 relativeVelocity;
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    // No camera renders here: a ray starts at the screen point and looks along z.
    public class Camera : Behaviour
    {
        public static Camera main;

        public Ray ScreenPointToRay(Vector3 position)
        {
            Ray ray;
            ray.origin = position;
            ray.direction = new Vector3(0f, 0f, 1f);
            return ray;
        }
    }

    // There are no colliders here, so a ray finds nothing.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
