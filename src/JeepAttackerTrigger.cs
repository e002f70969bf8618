/*
 * Stops this jeep once, on vehicle contact or a StopJeep call, by disabling both wheel motors,
 * greying its sprite and clearing the parent JeepTrigger's active flag.
 */
using UnityEngine;

public class JeepAttackerTrigger : MonoBehaviour
{
    bool isActive = true;
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Vehicle")
        {
            StopJeep();
        }
    }

    public void StopJeep()
    {
        // isActive makes every later call, such as a repeat call from LoseTrigger, do nothing.
        if (isActive)
        {
            GetComponentInParent<JeepTrigger>().active = false;
            isActive = false;
            GetComponents<WheelJoint2D>()[0].useMotor = false;
            GetComponents<WheelJoint2D>()[1].useMotor = false;
            GetComponent<SpriteRenderer>().color = new Vector4(0.4f, 0.4f, 0.4f, 1);
        }
    }
}
