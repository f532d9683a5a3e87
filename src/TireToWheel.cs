using UnityEngine;

public class TireToWheel : MonoBehaviour
{
    public WheelCollider wheelCollider;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        UpdateWheelHeight(this.transform, wheelCollider);
    }
    void UpdateWheelHeight(Transform wheelTransform, WheelCollider collider)
    {
        Vector3 wheelPos = wheelTransform.localPosition;
        WheelHit wheelHit;

        if (collider.GetGroundHit(out wheelHit))
        {
            /*
          Origin position: collider.transform.position
          Then from this we calculate the distance between wheel colider and floor, wheel buttom by collider.transform.InverseTransformPoint(wheelHit.point).y
          Then add to this distance the wheel radius by collider.radius;
          this summation will be the distance from button of wheel to floor.
          */
            float wheelHeight = collider.transform.InverseTransformPoint(wheelHit.point).y;
            // The hit point lies below the collider centre in its own space. Adding the radius
            // puts the wheel centre on the ground, so a hit at -0.8 with radius 0.4 gives -0.4.
            wheelPos.y = wheelHeight + collider.radius;
        }
        else
        {
            // In the air, the wheel moves 5% of the way each physics step toward full suspension
            // drop, so it eases down.
            wheelPos = Vector3.Lerp(wheelPos, (-Vector3.up * collider.suspensionDistance), 0.05f);
        }
        wheelTransform.localPosition = wheelPos;
        // The fixed 90 degrees on z turns the mesh upright, and y follows steering.
        wheelTransform.localRotation = Quaternion.Euler(0, collider.steerAngle, 90);
    }
}
