/*
 * Ends the level as won when a collider tagged Vehicle enters; repeat calls are ignored.
 */
using UnityEngine;

public class WinTrigger : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D collider) {

        if (collider.gameObject.tag == "Vehicle") {
            HelicopterActivator.UIManagerScript.InstantiateWinPanel();
        }
    }
}
