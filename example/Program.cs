// Plays the engine's part: builds the car scene, sends Start, then steps it once per input line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Program
{
    public static void Main()
    {
        // Four wheels whose order fixes their roles: wheels[0] is WL, [1] WR, [2] RL and [3] RR.
        WheelCollider[] wheels = Enumerable.Range(0, 4).Select(i => new WheelCollider()).ToArray();
        CarCs car = new CarCs { RigitBody = new(), CountText = new(), WL = wheels[0], WR = wheels[1], RL = wheels[2], RR = wheels[3] };
        // The car comes first, so it gets Start and FixedUpdate before the tyre scripts, and index
        // 2 is the TireToWheel of WR.
        Component[] scripts = wheels.Select(wheel => new TireToWheel { wheelCollider = wheel }).Prepend<Component>(car).ToArray();
        // An input word equal to a key fires a trigger: B1 and B2 are tagged B, F is tagged F, and
        // wall keeps Untagged.
        var objects = new[] { "B1", "B2", "F", "wall" }.ToDictionary(name => name, name => new Collider { gameObject = { tag = name == "wall" ? "Untagged" : name[..1] } });

        foreach (Component script in scripts)
        {
            script.SendMessage("Start");
        }
        Console.WriteLine("mass " + car.RigitBody.mass);
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            Input.held.Clear();
            foreach (string word in words)
            {
                string[] axis = word.Split('=');
                // Vertical=0.5 sets that axis to 0.5, while a bare word such as Space is stored as
                // 1 so GetKey finds it.
                Input.held[axis[0]] = axis.Length == 2 ? float.Parse(axis[1], CultureInfo.InvariantCulture) : 1;
                // Inactive colliders are skipped, so one switched off with SetActive(false) sends
                // no further trigger.
                if (objects.TryGetValue(word, out Collider other) && other.gameObject.activeSelf)
                {
                    car.SendMessage("OnTriggerEnter", other);
                }
            }
            foreach (WheelCollider wheel in wheels)
            {
                // The word air lifts each wheel to y = 2, above the stub's 0.8 grounding limit, so
                // no wheel touches ground.
                wheel.transform.position.y = words.Contains("air") ? 2 : 0.6f;
            }
            foreach (Component script in scripts)
            {
                script.SendMessage("FixedUpdate");
            }
            Transform front = scripts[2].transform;
            // Invariant formatting prints decimal points as dots under any culture.
            Console.WriteLine(FormattableString.Invariant($"torque {car.RR.motorTorque} steer {car.WR.steerAngle} brake {car.RR.brakeTorque} tyre {Math.Round(front.localPosition.y, 3)} {front.localRotation.eulerAngles.y} | {car.CountText.text}"));
        }
    }
}
