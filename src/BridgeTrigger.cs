/*
 * When an object tagged Load enters, this unfreezes rotation on both bridge halves so they can
 * swing, and deactivates loseTrigger.
 */
using UnityEngine;

public class BridgeTrigger: MonoBehaviour
{
    public Rigidbody2D bridgeLeft;
    public Rigidbody2D bridgeRight;
    public GameObject loseTrigger;

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Load")
        {
            bridgeRight.freezeRotation = false;
            bridgeLeft.freezeRotation = false;            
            loseTrigger.SetActive(false);
        }
    }
}
