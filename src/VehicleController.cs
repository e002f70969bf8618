/*
 * Holds a reference to a smoke object and has no behaviour.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour {

    public GameObject smoke;
}
