/*
 * Re-arms the wall for the next ram hit when a Ram collider leaves this area.
 */
using UnityEngine;

public class WallTriggerArea : MonoBehaviour {

    public WallManager wallManager;

    private void OnTriggerExit2D(Collider2D collider) {

        if (collider.tag == "Ram") {
            wallManager.couldHit = true;
        }
    }
}
