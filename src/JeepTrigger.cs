/*
 * Starts a jeep's two wheel motors when a Vehicle enters, setting their speed from the vehicle's
 * current gear. Other scripts can then stop it, boost it to 1.6 times that speed, or re-sync it to
 * the gear. InitializeJeepTrigger has to run first: it sets vehicleManager, which every speed
 * calculation reads, and registers this trigger in vehicleManager.jeepTriggers. The accelerate
 * flag records whether the boost is applied, so SpeedUpButton can keep it.
 */
using UnityEngine;

public class JeepTrigger : MonoBehaviour
{
    [HideInInspector]
    public bool active = false;
    public GameObject jeep;
    private VehicleManager vehicleManager;
    public BoxCollider2D construction;
    public BoxCollider2D stop;
    public GameObject speedTrigger;
    bool accelerate = false;

    void OnTriggerEnter2D(Collider2D collider)
    {
        // The construction collider stays off after the first start, so the start is one-shot even
        // after JeepAttackerTrigger clears active.
        if (collider.tag == "Vehicle" && !active && construction.enabled)
        {
            active = true;
            construction.enabled = false;
            stop.enabled = false;
            // JointMotor2D is a struct, so the motor is copied, edited and assigned back to both
            // joints. Changing a field on the property's return value would leave the joints
            // unchanged.
            JointMotor2D motor = jeep.GetComponents<WheelJoint2D>()[0].motor;
            // The speed is looked up from groundVelocities using vehicleGear as the index, so
            // vehicleGear must be a valid index into that collection.
            motor.motorSpeed = vehicleManager.groundVelocities[vehicleManager.vehicleGear];
            jeep.GetComponents<WheelJoint2D>()[0].motor = motor;
            jeep.GetComponents<WheelJoint2D>()[1].motor = motor;
            jeep.GetComponents<WheelJoint2D>()[0].useMotor = true;
            jeep.GetComponents<WheelJoint2D>()[1].useMotor = true;
        }
    }

    public void StopJeep()
    {
        jeep.GetComponents<WheelJoint2D>()[0].useMotor = false;
        jeep.GetComponents<WheelJoint2D>()[1].useMotor = false;
        // Resetting accelerate lets a later SpeedUp apply the boost again. This method leaves
        // active unchanged.
        accelerate = false;
    }

    public void SpeedUp()
    {
        if (!accelerate)
        {
            accelerate = true; 
            JointMotor2D motor = jeep.GetComponents<WheelJoint2D>()[0].motor;
            // If the current gear's ground velocity is 10, the boosted speed is 16. This method
            // neither checks active nor turns useMotor on, so it only changes the speed value.
            motor.motorSpeed = 1.6f * vehicleManager.groundVelocities[vehicleManager.vehicleGear];
            jeep.GetComponents<WheelJoint2D>()[0].motor = motor;
            jeep.GetComponents<WheelJoint2D>()[1].motor = motor;
        }
    }

    /// <summary>
    /// Recomputes the speed from the current vehicleGear, keeping the 1.6 factor if the boost is
    /// applied. It does nothing before the jeep starts or after JeepAttackerTrigger clears active.
    /// </summary>
    public void SpeedUpButton()
    {
        if (active)
        {
            JointMotor2D motor = jeep.GetComponents<WheelJoint2D>()[0].motor;
            if (accelerate)
                motor.motorSpeed = 1.6f * vehicleManager.groundVelocities[vehicleManager.vehicleGear];
            else
                motor.motorSpeed = vehicleManager.groundVelocities[vehicleManager.vehicleGear];

            jeep.GetComponents<WheelJoint2D>()[0].motor = motor;
            jeep.GetComponents<WheelJoint2D>()[1].motor = motor;
        }
    }

    public void InitializeJeepTrigger(VehicleManager vehManager, Vector3 speedPos)
    {
        vehicleManager = vehManager;
        // GetComponent<JeepTrigger>() returns this same component, so this line adds the trigger
        // itself to the list.
        vehicleManager.jeepTriggers.Add(GetComponent<JeepTrigger>());
        speedTrigger.transform.localPosition = speedPos;
    }
}
