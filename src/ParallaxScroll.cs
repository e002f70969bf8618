/*
 * Keeps three background renderers following a target transform, scrolling two of their textures
 * with the target's x to make a parallax effect. When the target is above 2 in y, it also enlarges
 * and raises the backgrounds. RunOnStart must run before FixedUpdate because it sets currentObject
 * from the active helicopter. SetNewTargetObject swaps the target and, if the new one is low,
 * restores the base scale and heights. backgroundsPos and backgroundsScale are scratch arrays
 * shared by all methods; indices 0 and 2 get their own heights, while index 1 keeps its y.
 */
using UnityEngine;

public class ParallaxScroll : MonoBehaviour {
    public Material[] background0Materials;
    public Material[] background2Materials;

    private Transform currentObject;
    public Renderer[] backgrounds;
    private float cloudSpeed;
    private float backgroundSpeed = 0.005f;
    /// <summary>
    /// Sized for exactly three renderers, matching the fixed indices 0 to 2 used below.
    /// </summary>
    private Vector3[] backgroundsPos = new Vector3[3];
    private Vector3[] backgroundsScale = new Vector3[3];



    public void RunOnStart(){
        currentObject = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;

        for (int i = 0; i < backgrounds.Length; i++) {
            backgroundsPos[i] = backgrounds[i].transform.localPosition;
            // 23.5008 by 13.2192 is a 16:9 ratio; z stays 0 because the array elements start
            // zeroed.
            backgroundsScale[i].x = 23.5008f;
            backgroundsScale[i].y = 13.2192f;
            backgrounds[i].transform.localScale = backgroundsScale[i];
            if (i == 0) {
                backgroundsPos[i].y = -6f;
            }
            else if (i == 2) {
                backgroundsPos[i].y = -4.5f;
            }

            backgrounds[i].transform.localPosition = backgroundsPos[i];
        }
    }

    public void SetBackgrounds(int number){
        // The same number indexes both material arrays, while the cloud layer at index 1 keeps its
        // material.
        backgrounds[0].material = background0Materials[number];
        backgrounds[2].material = background2Materials[number];
    }

    public void SetNewTargetObject(Transform newTarget){
        currentObject = newTarget;

        // A target above 2 keeps its backgrounds unchanged here, since FixedUpdate sets their
        // scale and height on the next step.
        if (currentObject.transform.position.y < 2) {
            for (int i = 0; i < backgrounds.Length; i++) {
                backgroundsPos[i] = backgrounds[i].transform.localPosition;
                backgroundsScale[i].x = 23.5008f;
                backgroundsScale[i].y = 13.2192f;
                backgrounds[i].transform.localScale = backgroundsScale[i];
                if (i == 0) {
                    backgroundsPos[i].y = -6f;
                } else if (i == 2) {
                    backgroundsPos[i].y = -4.5f;
                }

                backgrounds[i].transform.localPosition = backgroundsPos[i];
            }
        }
    }

	void FixedUpdate () {
        // Grows by 0.05 per physics step, so the clouds drift even while the target stands still.
        cloudSpeed += 0.05f;

        // With backgroundSpeed 0.005, a target at x = 100 shifts the far layer's texture by 0.5 of
        // a repeat.
        float cloudOffset = (cloudSpeed + currentObject.position.x) * backgroundSpeed;
        float secondBackgroundOffset = currentObject.position.x * backgroundSpeed;

        backgrounds[1].material.mainTextureOffset = new Vector2(cloudOffset, 0);
        backgrounds[2].material.mainTextureOffset = new Vector2(secondBackgroundOffset, 0);


        for (int i = 0; i < backgrounds.Length; i++) {
            // Starts from the world position, so y is kept unless the height branch below changes
            // it.
            backgroundsPos[i] = backgrounds[i].transform.position;
            backgroundsPos[i].x = currentObject.position.x;

            // only if helicopter is above 2m
            if(currentObject.transform.position.y > 2f){
                // At y = 2 the width is 17.2008 + 6.3 = 23.5008, the base width, so scaling starts
                // without a jump; height keeps 16:9.
                backgroundsScale[i].x = 17.2008f + currentObject.position.y * 3.15f;
                backgroundsScale[i].y = backgroundsScale[i].x / 16f * 9f;

                backgrounds[i].transform.localScale = backgroundsScale[i];


                if (i == 0) {
                    // At target y = 10, layer 0 sits at 10 − 1 + 1.5 = 10.5, and layer 2 at 10 − 2
                    // + 3.4 = 11.4.
                    backgroundsPos[i].y = currentObject.position.y - currentObject.position.y / 10f + 1.5f;
                }
                else if (i == 2) { 
                    backgroundsPos[i].y = currentObject.position.y - currentObject.position.y / 5f + 3.4f;
                }
            }

            backgrounds[i].transform.position = backgroundsPos[i];
        }
	}
}
