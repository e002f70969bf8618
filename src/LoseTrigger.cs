/*
 * On the first Vehicle contact, calls PreGameOver once; activated blocks repeats. For type 1 it
 * also plays its AudioSource and ExplodeVehicleEnd. With isJeep set, an entering Obstacle is
 * stopped through its JeepAttackerTrigger.
 */
using UnityEngine;

public class LoseTrigger : MonoBehaviour
{
    public int type = 0;
    [HideInInspector]
    public bool activated = false;
    [HideInInspector]
    public bool isJeep = false;
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Vehicle" && !activated)
        {
            HelicopterActivator.UIManagerScript.PreGameOver();
            activated = true;
            if(type == 1)
            {
                GetComponent<AudioSource>().Play();
                HelicopterActivator.UIManagerScript.ExplodeVehicleEnd();
            }
        }
        else if(collider.tag == "Obstacle" && isJeep)
        {
            // The Obstacle must carry a JeepAttackerTrigger, or GetComponent returns null and this
            // call throws.
            collider.GetComponent<JeepAttackerTrigger>().StopJeep();
        }
    }
}
