/*
 * Disables the lose trigger while a collider tagged "Load" is inside this trigger, and enables it
 * again when that collider leaves.
 */
using UnityEngine;

public class SuspendedTrigger : MonoBehaviour {
    public BoxCollider2D loseTrigger;
    bool enableTrigger;

    private void OnTriggerEnter2D(Collider2D collider) {
        if (collider.tag == "Load") {
            loseTrigger.enabled = false;
        }
    }

    private void OnTriggerExit2D(Collider2D collider) {
        if(collider.tag == "Load") {
            loseTrigger.enabled = true;
        }
    }

    /// <summary>
    /// Repeats the disable on every step the load stays inside.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collider) {
        if (collider.tag == "Load") {
            loseTrigger.enabled = false;
        }
    }
}
