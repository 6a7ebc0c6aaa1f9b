/*
 * Holds the settings for one challenge on a track: gold, silver and bronze prize money, score
 * thresholds and time limits, plus the final score and time; Start, Update and Victory contain no
 * statements.
 */
using UnityEngine;

public class Level_Challenge : MonoBehaviour {
    public int Track_ID;
    public int Challenge_ID;
    public int Prize_Money_Gold;
    public int Prize_Money_Silver;
    public int Prize_Money_Bronze;
    public int Score_Gold;
    public int Score_Silver;
    public int Score_Bronze;
    public int Final_Score;
    public int Final_Time;
    public int Time_Limit;
    public int Time_Limit_Gold;
    public int Time_Limit_Silver;
    public int Time_Limit_Bronze;
    void Start() {
    }

    void Update() {
    }

    public void Victory() {
    }
}
