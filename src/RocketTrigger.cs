/*
 * Launches a rocket once the helicopter leaves its trigger, then pushes it forward every frame. It
 * explodes when it touches a collider tagged "Explodable", and is removed once it is more than 30
 * units ahead of the helicopter. The exploded flag ends the flight loop and stops a second
 * explosion, while isUsed allows only one launch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RocketTrigger : MonoBehaviour {
    public GameObject smoke;
    public Rigidbody2D rocketRb;
    private Transform currentHelicopter;
    public GameObject explosion;
    private bool exploded;
    private bool isUsed = false;

    private void Start() {
        currentHelicopter = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
    }

    IEnumerator RocketOut() {
        while(!exploded){
            // Force is scaled by frame time, so the push per frame follows the frame length.
            rocketRb.AddForce(new Vector2(150, 59.13325f) * Time.deltaTime);

            // Tests the quaternion's z component, not an angle, and turns back toward upright by
            // at most 0.5 degrees per frame.
            if (transform.rotation.z > 0.01f || transform.rotation.z < -0.01f) {
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(Vector3.zero), 0.5f);
            }

            if(gameObject.transform.position.x - currentHelicopter.position.x > 30f) {
                exploded = true;
                Destroy(gameObject);
            }

            yield return null;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider) {
        if(collider.tag == "Explodable" && !exploded){
            exploded = true;
            explosion.SetActive(true);
            // The sprite is hidden while the explosion and sound play, and the object is destroyed
            // 0.8 seconds later.
            GetComponent<SpriteRenderer>().enabled = false;
            DestroyRocket();
            GetComponent<AudioSource>().Play();
        }
    }

    void DestroyRocket(){
        Destroy(gameObject, 0.8f);
    }

    private void OnTriggerExit2D(Collider2D collider) {
        if(collider.tag == "Helicopter" && !isUsed) {
            isUsed = true;
            smoke.SetActive(true);
            StartCoroutine("RocketOut");
        }
    }
}
