using UnityEngine;


public class Car_Garage_Steering : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Keeps this car's engine off and not starting while it sits in the garage.
		transform.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		transform.GetComponent<RCC_CarControllerV3>().engineStarting = false;

	}
	
	// Update is called once per frame
	void Update () {
	}


}
