/*
 * After touching water, the chest loses its first box collider and gravity drops to 0.1, 0.05 s
 * later. Touching ground moves it to layer 11, restores that collider and calls PreGameOver.
 */
using UnityEngine;

public class ChestTrigger: MonoBehaviour
{
    bool inWater;
    private void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.tag == "Water" && !inWater)
        {
            inWater = true;
            Invoke("InWater", 0.05f);
        }
        else if ( collider.tag == "Ground")
        {
            gameObject.layer = 11;
            GetComponents<BoxCollider2D>()[0].enabled = true;
            HelicopterActivator.UIManagerScript.PreGameOver();
        }
    }

    private void InWater()
    {
        GetComponents<BoxCollider2D>()[0].enabled = false;
        GetComponent<Rigidbody2D>().gravityScale = 0.1f;
    }

}
