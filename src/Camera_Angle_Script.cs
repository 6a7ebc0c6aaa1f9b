using UnityEngine;

public class Camera_Angle_Script : MonoBehaviour
{
    public GameObject Player_Car; 
    public GameObject Main_Camera;

    public float Drift_Angle;
    public float Last_Drift_Angle;
   

    // Use this for initialization
    void Start () {
        Player_Car = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update () {

        Drift_Angle = Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle;
              
        // Roll is twenty times the drift angle, so 0.5 gives 10 degrees. The last nonzero angle is
        // kept for when drift stops.
        if (Drift_Angle > 0)
        {
            Last_Drift_Angle = Drift_Angle;
            Main_Camera.transform.localEulerAngles = new Vector3(0, 0, Drift_Angle * 20);
        }
        if (Drift_Angle < 0)
        {
            Last_Drift_Angle = Drift_Angle;
            Main_Camera.transform.localEulerAngles = new Vector3(0, 0, Drift_Angle * 20);
        }
        if (Drift_Angle == 0)
        {
            // With zero drift the roll is the last angle times 0.99, not times twenty, so 0.5
            // gives 0.495 degrees.
            Main_Camera.transform.localEulerAngles = new Vector3(0, 0, Last_Drift_Angle * 0.99f);
        }

    }
}
