/*
 * Shifts this background along x as the followed object moves, at a fraction of its speed. The
 * followed object starts as the active helicopter, and SetNewTargetObject can swap it.
 */
using UnityEngine;

public class BackgroundRewinder: MonoBehaviour
{
    private Transform currentObject;
    private Vector3 currentPos, startPos;

    // Start is called before the first frame update
    void Start()
    {
        currentObject = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        startPos = transform.position;
    }

    private void FixedUpdate()
    {
        currentPos = transform.position;
        // Only x follows, offset from the start x: a target at x=18 puts the background 10 units
        // right of its start, and y and z keep their values.
        currentPos.x = currentObject.transform.position.x / 1.8f + startPos.x;
        transform.position = currentPos;
    }

    public void SetNewTargetObject(Transform newTarget){
        currentObject = newTarget;
    }
}
