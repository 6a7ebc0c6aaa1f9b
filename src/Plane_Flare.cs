/*
 * Rotates this object each frame to face the object named Points_Sound.
 */
using UnityEngine;

public class Plane_Flare : MonoBehaviour {

    void Start ()
    {
		
	}

    void Update ()
    {
        transform.LookAt(GameObject.Find("Points_Sound").transform);
    }
}
