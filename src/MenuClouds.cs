/*
 * Scrolls the background texture sideways each physics step, with the offset growing by 0.00025
 * per FixedUpdate.
 */
using UnityEngine;

public class MenuClouds : MonoBehaviour {
    
    public Renderer background1;

    float cloudSpeed;
    float background1Speed = 0.005f;
    

    private void FixedUpdate()
    {
        cloudSpeed += 0.05f;
        float background1Offset = cloudSpeed * background1Speed;

        background1.material.mainTextureOffset = new Vector2(background1Offset, 0f);
    }

}
