/*
 * Zooms this camera and the parallax camera together, panning up-right while zooming in and back
 * while zooming out. Both coroutines rely on Start having cached the camera, and the caller must
 * start them.
 */
using UnityEngine;
using System.Collections;

public class MenuCamera : MonoBehaviour {

    Camera thisCamera;
    public Camera parallaxCamera;
    float cameraStep = 2;
    
    void Start () {
        thisCamera = GetComponent<Camera>();
	}

    public IEnumerator ZoomInCamera()
    {
        // Size drops 2 units per second, so going from 5 to 4 takes about half a second and pans
        // about 1 unit right and 0.5 up.
        while (thisCamera.orthographicSize > 4)
        {
            Vector3 cameraPos = transform.position;
            thisCamera.orthographicSize -= cameraStep * Time.deltaTime;
            parallaxCamera.orthographicSize -= cameraStep * Time.deltaTime;

            cameraPos.x += 2 * Time.deltaTime;
            cameraPos.y += 1 * Time.deltaTime;

            transform.position = cameraPos;
            yield return null;
        }
    }

    public IEnumerator ZoomOutCamera()
    {
        while (thisCamera.orthographicSize < 5)
        {
            Vector3 cameraPos = transform.position;
            thisCamera.orthographicSize += cameraStep * Time.deltaTime;
            parallaxCamera.orthographicSize += cameraStep * Time.deltaTime;

            cameraPos.x -= 2 * Time.deltaTime;
            cameraPos.y -= 1 * Time.deltaTime;

            transform.position = cameraPos;
            yield return null;
        }
    }
      
}
