/*
 * Swaps the car's four wheel models for fresh copies of the Wheel_1 prefab, each attached to its
 * own corner mount point. Change_Wheels_1 leaves the four model fields pointing at the new
 * instances, so the next call destroys exactly those before cloning again. Start and Update are
 * empty.
 */
using UnityEngine;

public class Car_Wheels_Tuning : MonoBehaviour {

    public GameObject[] Wheel_models;
    public GameObject Wheel_1;

    //Wheels position
    public Transform Wheel_Position_FL;
    public Transform Wheel_Position_FR;
    public Transform Wheel_Position_RL;
    public Transform Wheel_Position_RR;

    public GameObject FL_Model;
    public GameObject FR_Model;
    public GameObject RL_Model;
    public GameObject RR_Model;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Change_Wheels_1 ()
    {
        // Each call replaces the four models: the earlier ones are destroyed first.
        Destroy(FL_Model);
        Destroy(FR_Model);
        Destroy(RL_Model);
        Destroy(RR_Model);

        // Parent first, then copy the mount's world rotation and zero the local position, so the
        // clone sits at the mount's origin facing the mount's way whatever the prefab's own
        // transform was; the other three corners repeat this.
        FL_Model = Instantiate(Wheel_1);
        FL_Model.transform.parent = Wheel_Position_FL;
        FL_Model.transform.rotation = Wheel_Position_FL.transform.rotation;
        FL_Model.transform.localPosition = new Vector3(0, 0, 0);

        FR_Model = Instantiate(Wheel_1);
        FR_Model.transform.parent = Wheel_Position_FR;
        FR_Model.transform.rotation = Wheel_Position_FR.transform.rotation;
        FR_Model.transform.localPosition = new Vector3(0, 0, 0);

        RL_Model = Instantiate(Wheel_1);
        RL_Model.transform.parent = Wheel_Position_RL;
        RL_Model.transform.rotation = Wheel_Position_RL.transform.rotation;
        RL_Model.transform.localPosition = new Vector3(0, 0, 0);

        RR_Model = Instantiate(Wheel_1);
        RR_Model.transform.parent = Wheel_Position_RR;
        RR_Model.transform.rotation = Wheel_Position_RR.transform.rotation;
        RR_Model.transform.localPosition = new Vector3(0, 0, 0);
    }


}
