/*
 * Disables a stopper once, the first time a collider tagged Heli11 leaves; JoinHeavyLoad gives a
 * carried heavy load that tag.
 */
using UnityEngine;

public class HeavyLoadGround : MonoBehaviour
{
    public GameObject stopper;
    bool used;

    private void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Heli11")
        {
            if (!used)
            {
                used = true;
                stopper.SetActive(false);
            }
        }
    }
}
