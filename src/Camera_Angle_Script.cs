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
              
        // Roll is twenty times the drift angle, so 0.5 gives 10 degrees. When drift stops, the last
        // angle shrinks by 1 % a frame, so the roll eases back to level.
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
            Last_Drift_Angle = Last_Drift_Angle * 0.99f;
            Main_Camera.transform.localEulerAngles = new Vector3(0, 0, Last_Drift_Angle * 20);
        }

    }
}
