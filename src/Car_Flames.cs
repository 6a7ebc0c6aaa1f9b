using UnityEngine;


public class Car_Flames : MonoBehaviour {


    public GameObject Car_Logic;

    public float Car_Flame_RPM_Point; //RPM poit when current RPM of the car are high enough for car flames

    // Use this for initialization
    void Start () {
        // An object tagged Player must exist when Start runs.
        Car_Logic = GameObject.FindWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {

        // While the handbrake input is above 0.1 and RPM exceeds the threshold, boost is forced to
        // 1.6 and NOS is called every frame.
        if (Car_Logic.GetComponent<RCC_CarControllerV3>().handbrakeInput > 0.1f
            && Car_Logic.GetComponent<RCC_CarControllerV3>().engineRPM > Car_Flame_RPM_Point)
        {
            Car_Logic.GetComponent<RCC_CarControllerV3>().boostInput = 1.6f; //Activating Nitro boots when current rpm are greaterr the {Car_Flame_RPM_Point}
            Car_Logic.GetComponent<RCC_CarControllerV3>().NOS();

        }

    }
}
