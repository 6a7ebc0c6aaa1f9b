/*
 * Scores drifting for the "Player" car each frame by reading RCC_CarControllerV3.driftAngle
 * against tiered thresholds. Each passed tier adds points and sets the score sound's pitch, and
 * the sound is muted near zero angle. Score and raw angle go to UI texts, and the mileage text is
 * handed to the car's Vehicle_Info. A timer started in Start copies the running score into
 * Final_Drift_Score_Int.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Game_Manager : MonoBehaviour
{
    public GameObject Player_Car;
    public int Player_Car_ID;

    public int Level_ID;
    public int Drift_Score;
    public AudioSource Score_Sound;
    public Text Drift_Score_Text;
    public Text Current_Drift_Angle;
    public int Final_Drift_Score_Int;
    public Text Mileage_Text;



    // Start is called before the first frame update
    void Start()
    {
        // Invoked by method name, first at once and then every 2 seconds; renaming the method
        // stops it without a compile error.
        InvokeRepeating("Final_Drift_Score_Function", 0.0f, 2.0f);
    }

    // Update is called once per frame
    void Update()
    {

        // FindWithTag returns null when nothing has the tag, and the next line then throws.
        Player_Car = GameObject.FindWithTag("Player");
        Player_Car_ID = Player_Car.GetComponent<Vehicle_Info>().Car_ID;
        Player_Car.GetComponent<Vehicle_Info>().Mileage_Display = Mileage_Text;

        // Tiers add up, and points are added once per frame: at 0.5 the 0.25, 0.35 and 0.45 blocks
        // all pass, adding 1+5+10 = 16, and the last one sets pitch 1.05. Once the first test
        // holds, the second always does too.
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.25f && Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > -0.25f)
        {

            Drift_Score += 1;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1;

        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.35f && Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > -0.35f)
        {
            Drift_Score += 5;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.02f;
        }

        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.45f && Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > -0.45f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.05f;
        }

        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.65f && Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > -0.65f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.10f;
        }

        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.85f && Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > -0.85f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.15f;
        }
        // Negative angles are muted here as well, but below -0.25 the following blocks set volume
        // back to 1, so only small angles stay silent.
        if(Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < 0.25f)
        {
            Drift_Score = Drift_Score;
            Score_Sound.volume = 0;
        }
        // Mirror of the positive tiers: at -0.7 the -0.25, -0.35, -0.45 and -0.65 blocks pass,
        // adding 26 per frame with pitch 1.10.
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < - 0.25f)
        {
            Drift_Score += 1;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1;

        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.35f)
        {
            Drift_Score += 5;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.02f;
        }

        if ( Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.45f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.05f;
        }

        if ( Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.65f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.10f;
        }

        if ( Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.85f)
        {
            Drift_Score += 10;
            Score_Sound.volume = 1;
            Score_Sound.pitch = 1.15f;
        }
        // A score of 26 shows as "26 Pts.".
        Drift_Score_Text.text = Drift_Score.ToString()+" Pts.";
        Current_Drift_Angle.text = Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle.ToString();

    }

    /// <summary>
    /// Runs through the repeating call from Start, so the copied value may be up to 2 seconds old.
    /// </summary>
    public void Final_Drift_Score_Function() {
        Final_Drift_Score_Int = Drift_Score;
    }
}
