/*
 * Scores drifting for the car tagged Player and turns banked points into credits. Three repeating
 * timers share the score fields: Current_Drift adds points every 0.125 s based on the car's
 * driftAngle, Drift_Latest samples the running score every second, and Drift_Over checks every 3
 * s. Drift_Over banks the running score into Overall_Score once it has stopped growing. A
 * collision wipes the running score before it is banked. End_Session adds half the banked score,
 * as credits, to GameManager's Player_Money and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Drift_Score : MonoBehaviour
{
    public int Credits_Earned;
    public int Overall_Score;
    public float Current_Drift_Score;
    public float Last_Drift_Score;



    public Text Credits_Earned_Text;
    public Text Overall_Score_Text;
    public Text Current_Drift_Score_Text;
    public Text Score_Multiplier_Text;


    public GameObject Player_Car;
    public float Score_Multiplier;



    void Start()
    {
        Player_Car = GameObject.FindWithTag("Player");
        // Read once at start, so a later change to the car's multiplier has no effect here.
        Score_Multiplier = Player_Car.GetComponent<CarManager>().Score_Multiplier;


        InvokeRepeating("Current_Drift", 0.125f, 0.125f);
        InvokeRepeating("Drift_Over", 3, 3);
        InvokeRepeating("Drift_Latest", 1, 1);
    }


    void Update()
    {
        Overall_Score_Text.text = Mathf.RoundToInt(Overall_Score).ToString() + "  Pts.";
        Score_Multiplier_Text.text = "x  " + Score_Multiplier.ToString();
        Credits_Earned_Text.text = Credits_Earned.ToString() + "  Cr.";
        Current_Drift_Score_Text.text = Mathf.RoundToInt(Current_Drift_Score).ToString() + "  Pts.";

        // Integer division: 1001 points give 500 credits. It is computed after the texts are
        // written, so the credit text shows the previous frame's value.
        Credits_Earned = Overall_Score / 2;
    }


    public void End_Session()
    {
        GameObject.Find("Game_Manager").GetComponent<GameManager>().Player_Money = GameObject.Find("Game_Manager").GetComponent<GameManager>().Player_Money + Credits_Earned;
        GameObject.Find("Game_Manager").GetComponent<GameManager>().Save_Game();
    }


    private void OnCollisionEnter(Collision collision)
    {
        Current_Drift_Score = 0;
    }


    void Drift_Over()
    {
        // The two are equal only if no scoring tick has run since the last one-second sample,
        // which means the drift has ended.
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
            // The thresholds stack. At a driftAngle of 0.6, all three checks pass and one tick
            // adds (1+2+3) × multiplier = 6 × multiplier. Between -0.25 and 0.25, nothing is
            // added.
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
