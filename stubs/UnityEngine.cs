// A plain stand-in for the Unity engine: no renderer or physics, nothing turns, the ground is
// flat at y = 0. Only what src/ and example/ call; the host sets the keys and axes held, reads hasQuit.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject = new();
        public Transform transform = new();

        /// <summary>
        /// Only this component's own method is found and invoked, and a missing one is silently
        /// ignored; Unity sends to every script on the GameObject and by default reports a missing
        /// receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class GameObject
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public bool CompareTag(string tag) { return this.tag == tag; }
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class Transform
    {
        public Vector3 position, localPosition;
        public Quaternion localRotation;
        /// <summary>
        /// Only the position is subtracted, whereas Unity also undoes rotation and scale.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 point) { return point + -position; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static readonly Vector3 up = new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a) { return a * -1; }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b + -a) * t; }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public class Rigidbody { public float mass = 1; }

    public struct WheelHit { public Vector3 point; }

    public class WheelCollider : Collider
    {
        public float steerAngle, motorTorque, brakeTorque, radius = 0.5f, suspensionDistance = 0.3f;

        /// <summary>
        /// No raycast: the wheel counts as grounded while y is at most radius plus
        /// suspensionDistance, 0.8 by default, and the hit point is dropped to y = 0.
        /// </summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit.point = transform.position;
            hit.point.y = 0;
            return transform.position.y <= radius + suspensionDistance;
        }
    }

    public enum KeyCode { Space, Escape }

    public static class Input
    {
        public static Dictionary<string, float> held = new();
        public static bool GetKey(KeyCode key) { return held.ContainsKey(key.ToString()); }
        public static float GetAxis(string axisName) { return held.GetValueOrDefault(axisName); }
    }

    public static class Application
    {
        public static bool hasQuit;
        public static void Quit() { hasQuit = true; }
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text = ""; }
}
