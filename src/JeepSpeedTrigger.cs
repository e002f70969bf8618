/*
 * Calls the linked JeepTrigger's SpeedUp once, for the first Vehicle entering; isActive ignores
 * all later entries.
 */
using UnityEngine;

public class JeepSpeedTrigger : MonoBehaviour
{
    public JeepTrigger jeepTrigger;
    bool isActive = false;
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Vehicle" && !isActive)
        {
            isActive = true;
            jeepTrigger.SpeedUp();
        }
    }
}
