using UnityEngine;


public class Premium_Manager : MonoBehaviour {


    public int Premium;

    public GameObject Current_Car;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Refreshed every frame, and null when no Player-tagged object exists.
        Current_Car = GameObject.FindWithTag("Player");

    }
}
