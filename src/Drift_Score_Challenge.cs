/*
 * Runs a timed drift challenge for the car tagged Player, using the same scoring timers as the
 * free drift mode. Ticks every 0.125 s add points based on driftAngle, while a one-second sample
 * and a three-second check bank the running score into Overall_Score once it stops growing, and a
 * collision clears it. Update counts Challenge_Time down and ends the session when it drops below
 * zero. Ending the session applies full brake, marks the challenge complete in PlayerPrefs if the
 * banked score beats Challenge_Score, and asks Level_Manager to go to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Drift_Score_Challenge : MonoBehaviour
{
    public int Overall_Score;
    public float Current_Drift_Score;
    public float Last_Drift_Score;
    public int Challenge_Score;
    /// <summary>
    /// Selects the PlayerPrefs key: Challenge_Number 2 writes "Challenge_2_Complete_state".
    /// </summary>
    public int Challenge_Number;



    public Text Overall_Score_Text;
    public Text Current_Drift_Score_Text;
    public Text Score_Multiplier_Text;
    public Text Challenge_Time_Text;

    public GameObject Player_Car;
    public float Score_Multiplier;

    public float Challenge_Time;




    void Start()
    {
        Player_Car = GameObject.FindWithTag("Player");
        Score_Multiplier = Player_Car.GetComponent<CarManager>().Score_Multiplier;

        InvokeRepeating("Current_Drift", 0.125f, 0.125f);
        InvokeRepeating("Drift_Over", 3, 3);
        InvokeRepeating("Drift_Latest", 1, 1);
    }


    void Update()
    {
        Challenge_Time -= Time.deltaTime;

        if (Challenge_Time < 0)
        {
            End_Session_Challenge();
            // Disabling the component stops Update, so the session ends only once even though the
            // time stays negative.
            enabled = false;
        }

        Challenge_Time_Text.text = Challenge_Time.ToString();
        Overall_Score_Text.text = Mathf.RoundToInt(Overall_Score).ToString() + "  Pts.";
        Score_Multiplier_Text.text = "x  " + Score_Multiplier.ToString();
        Current_Drift_Score_Text.text = Mathf.RoundToInt(Current_Drift_Score).ToString() + "  Pts.";
    }


    public void End_Session_Challenge()
    {
        // Full brake is applied before the scene change is requested.
        Player_Car.GetComponent<RCC_CarControllerV3>().brakeInput = 1;

        // The score must be strictly greater. With a Challenge_Score of 5000, a banked 5000 fails,
        // and any unbanked Current_Drift_Score is not counted.
        if (Challenge_Score < Overall_Score)
        {
            PlayerPrefs.SetInt("Challenge_" + Challenge_Number.ToString() + "_Complete_state", 1);
        }
  
        GameObject.Find("Level_Manager").GetComponent<Level_Manager>().To_Main_Menu();     
    }


    private void OnCollisionEnter(Collision collision)
    {
        Current_Drift_Score = 0;
    }

    void Drift_Over()
    {
        if (Last_Drift_Score == Current_Drift_Score)
        {
            Overall_Score = Overall_Score + Mathf.RoundToInt(Current_Drift_Score);
            Current_Drift_Score = 0;
        }
    }

    void Drift_Latest()
    {
        Last_Drift_Score = Current_Drift_Score;
    }

    void Current_Drift()
    {

        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.25f)
        {
            Current_Drift_Score = Current_Drift_Score + (1 * Score_Multiplier);
        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.35f)
        {
            Current_Drift_Score = Current_Drift_Score + (2 * Score_Multiplier);
        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle > 0.5f)
        {
            Current_Drift_Score = Current_Drift_Score + (3 * Score_Multiplier);
        }


        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.25f)
        {
            Current_Drift_Score = Current_Drift_Score + (1 * Score_Multiplier);
        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.35f)
        {
            Current_Drift_Score = Current_Drift_Score + (2 * Score_Multiplier);
        }
        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < -0.5f)
        {
            Current_Drift_Score = Current_Drift_Score + (3 * Score_Multiplier);
        }


        if (Player_Car.GetComponent<RCC_CarControllerV3>().driftAngle < 0.2f)
        {
            Current_Drift_Score = Current_Drift_Score;
        }
    }
}
