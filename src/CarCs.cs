/*
 * Each physics step reads the keyboard axes to steer the front wheel colliders WL and WR. While
 * Space is held it applies brake torque to all four wheels; otherwise it drives them and releases
 * the brakes. Escape quits. Entering a trigger tagged "B" hides that object and raises a score
 * shown in CountText, while a trigger tagged "F" replaces that text with a closing message.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarCs : MonoBehaviour
{
    public float ForceNow, AngleNow,BrakeNow;
    public Rigidbody RigitBody;

    public WheelCollider WL, WR, RL, RR;
    int count;
    public Text CountText;
    float MaximaDirecao = 40;
    float ForcaDeAceleracao = 10000;
    float BrakePower = 1000000000;

    void Start()
    {
        RigitBody.mass = 1500f;
    }
    void FixedUpdate()
    {
       if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
        Drive();
    }
    void Drive()
    {
        ForceNow = Input.GetAxis("Vertical") * ForcaDeAceleracao;
        AngleNow= Input.GetAxis("Horizontal") * MaximaDirecao;
        // BrakeNow holds WL's brake torque from the previous step, because it is read before this
        // step sets it.
        BrakeNow = WL.brakeTorque;
        WL.steerAngle = AngleNow;
        WR.steerAngle = AngleNow;

        // While braking, motorTorque keeps its last value. Only the else branch clears the brake
        // torque.
        if (Input.GetKey(KeyCode.Space))
        {
            WL.brakeTorque = BrakePower;
            WR.brakeTorque = BrakePower;
            RL.brakeTorque = BrakePower;
            RR.brakeTorque = BrakePower;
        }
        else
        {
            WL.motorTorque = ForceNow;
            WR.motorTorque = ForceNow;
            RL.motorTorque = ForceNow;
            RR.motorTorque = ForceNow;

            WL.brakeTorque = 0;
            WR.brakeTorque = 0;
            RL.brakeTorque = 0;
            RR.brakeTorque = 0;

        }
    }
    private void OnTriggerEnter(Collider other)
    {
      
       if(other.gameObject.CompareTag("B"))
        {
            // A deactivated object no longer fires triggers, so each "B" object adds to the score
            // once.
            other.gameObject.SetActive(false);
            count += 1;
            CountText.text = "Score : " + count.ToString();
           
        }
        if (other.gameObject.CompareTag("F"))
        {
            CountText.text = "Thanks for Play ! :)";
             }
    }
}
