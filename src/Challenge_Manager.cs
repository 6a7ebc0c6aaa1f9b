/*
 * Shows the saved progress of fourteen challenges on a menu by toggling a lock overlay and a
 * completion overlay for each one. Start reads a locked flag and a completed flag per challenge
 * from PlayerPrefs, then walks the challenges in order. A completed challenge shows its completion
 * overlay, hides the next challenge's lock and writes that unlock back to PlayerPrefs. Nothing
 * runs after Start, so progress saved later in the scene appears only when the component starts
 * again.
 */
using UnityEngine;

public class Challenge_Manager : MonoBehaviour {

    /// <summary>
    /// Lock overlays, one per challenge. Only challenge 1's is hidden unconditionally; each later
    /// one is hidden only when the challenge before it is complete, and otherwise keeps the active
    /// state set in the scene.
    /// </summary>
    public GameObject Challenge_1_Locked;
    public GameObject Challenge_2_Locked;
    public GameObject Challenge_3_Locked;
    public GameObject Challenge_4_Locked;
    public GameObject Challenge_5_Locked;
    public GameObject Challenge_6_Locked;
    public GameObject Challenge_7_Locked;
    public GameObject Challenge_8_Locked;
    public GameObject Challenge_9_Locked;
    public GameObject Challenge_10_Locked;
    public GameObject Challenge_11_Locked;
    public GameObject Challenge_12_Locked;
    public GameObject Challenge_13_Locked;
    public GameObject Challenge_14_Locked;

    /// <summary>
    /// Completion overlays. Challenge 1's is hidden at the start of Start, and each one is shown
    /// when its saved complete flag is exactly 1. The overlays for challenges 2 to 14 are never
    /// hidden by this code, so their starting visibility comes from the scene.
    /// </summary>
    public GameObject Challenge_1_Complete;
    public GameObject Challenge_2_Complete;
    public GameObject Challenge_3_Complete;
    public GameObject Challenge_4_Complete;
    public GameObject Challenge_5_Complete;
    public GameObject Challenge_6_Complete;
    public GameObject Challenge_7_Complete;
    public GameObject Challenge_8_Complete;
    public GameObject Challenge_9_Complete;
    public GameObject Challenge_10_Complete;
    public GameObject Challenge_11_Complete;
    public GameObject Challenge_12_Complete;
    public GameObject Challenge_13_Complete;
    public GameObject Challenge_14_Complete;

    /// <summary>
    /// Locked flags as read in Start. Unlocks are written straight to PlayerPrefs, not to these
    /// fields, so a field can still read 1 for the rest of the run after its challenge was
    /// unlocked.
    /// </summary>
    public int Challenge_1_Locked_state;
    public int Challenge_2_Locked_state;
    public int Challenge_3_Locked_state;
    public int Challenge_4_Locked_state;
    public int Challenge_5_Locked_state;
    public int Challenge_6_Locked_state;
    public int Challenge_7_Locked_state;
    public int Challenge_8_Locked_state;
    public int Challenge_9_Locked_state;
    public int Challenge_10_Locked_state;
    public int Challenge_11_Locked_state;
    public int Challenge_12_Locked_state;
    public int Challenge_13_Locked_state;
    public int Challenge_14_Locked_state;

    /// <summary>
    /// Completed flags; only the value 1 counts, so 0, a missing key or any other number leaves the
    /// challenge treated as not complete.
    /// </summary>
    public int Challenge_1_Complete_state;
    public int Challenge_2_Complete_state;
    public int Challenge_3_Complete_state;
    public int Challenge_4_Complete_state;
    public int Challenge_5_Complete_state;
    public int Challenge_6_Complete_state;
    public int Challenge_7_Complete_state;
    public int Challenge_8_Complete_state;
    public int Challenge_9_Complete_state;
    public int Challenge_10_Complete_state;
    public int Challenge_11_Complete_state;
    public int Challenge_12_Complete_state;
    public int Challenge_13_Complete_state;
    public int Challenge_14_Complete_state;

    void Start () 
    {
        // Challenge 1 is never locked: its lock overlay is hidden here and its saved lock flag
        // defaults to 0.
        Challenge_1_Locked.SetActive(false);
        // Hidden first so it stays off unless the saved complete flag below turns it back on.
        Challenge_1_Complete.SetActive(false);

        // Every key is Challenge_<n>_Locked_state or Challenge_<n>_Complete_state, with n from 1
        // to 14; renaming a key drops any progress already saved under the old name.
        Challenge_1_Locked_state = PlayerPrefs.GetInt("Challenge_1_Locked_state", 0);
        Challenge_1_Complete_state = PlayerPrefs.GetInt("Challenge_1_Complete_state", 0);

        // Challenges 2 to 14 default to locked (1) and every challenge defaults to not complete
        // (0), so on a fresh install only challenge 1 starts with its lock flag cleared.
        Challenge_2_Locked_state = PlayerPrefs.GetInt("Challenge_2_Locked_state", 1);
        Challenge_2_Complete_state = PlayerPrefs.GetInt("Challenge_2_Complete_state", 0);

        Challenge_3_Locked_state = PlayerPrefs.GetInt("Challenge_3_Locked_state", 1);
        Challenge_3_Complete_state = PlayerPrefs.GetInt("Challenge_3_Complete_state", 0);

        Challenge_4_Locked_state = PlayerPrefs.GetInt("Challenge_4_Locked_state", 1);
        Challenge_4_Complete_state = PlayerPrefs.GetInt("Challenge_4_Complete_state", 0);

        Challenge_5_Locked_state = PlayerPrefs.GetInt("Challenge_5_Locked_state", 1);
        Challenge_5_Complete_state = PlayerPrefs.GetInt("Challenge_5_Complete_state", 0);

        Challenge_6_Locked_state = PlayerPrefs.GetInt("Challenge_6_Locked_state", 1);
        Challenge_6_Complete_state = PlayerPrefs.GetInt("Challenge_6_Complete_state", 0);

        Challenge_7_Locked_state = PlayerPrefs.GetInt("Challenge_7_Locked_state", 1);
        Challenge_7_Complete_state = PlayerPrefs.GetInt("Challenge_7_Complete_state", 0);

        Challenge_8_Locked_state = PlayerPrefs.GetInt("Challenge_8_Locked_state", 1);
        Challenge_8_Complete_state = PlayerPrefs.GetInt("Challenge_8_Complete_state", 0);

        Challenge_9_Locked_state = PlayerPrefs.GetInt("Challenge_9_Locked_state", 1);
        Challenge_9_Complete_state = PlayerPrefs.GetInt("Challenge_9_Complete_state", 0);

        Challenge_10_Locked_state = PlayerPrefs.GetInt("Challenge_10_Locked_state", 1);
        Challenge_10_Complete_state = PlayerPrefs.GetInt("Challenge_10_Complete_state", 0);

        Challenge_11_Locked_state = PlayerPrefs.GetInt("Challenge_11_Locked_state", 1);
        Challenge_11_Complete_state = PlayerPrefs.GetInt("Challenge_11_Complete_state", 0);

        Challenge_12_Locked_state = PlayerPrefs.GetInt("Challenge_12_Locked_state", 1);
        Challenge_12_Complete_state = PlayerPrefs.GetInt("Challenge_12_Complete_state", 0);

        Challenge_13_Locked_state = PlayerPrefs.GetInt("Challenge_13_Locked_state", 1);
        Challenge_13_Complete_state = PlayerPrefs.GetInt("Challenge_13_Complete_state", 0);

        Challenge_14_Locked_state = PlayerPrefs.GetInt("Challenge_14_Locked_state", 1);
        Challenge_14_Complete_state = PlayerPrefs.GetInt("Challenge_14_Complete_state", 0);

        //challenge one
        if (Challenge_1_Complete_state == 1)
        {
            // Each block links challenge n to challenge n+1: it shows n's completion overlay,
            // hides n+1's lock and saves n+1 as unlocked. For example, with
            // Challenge_3_Complete_state saved as 1 and challenge 4 not complete, challenge 3
            // shows as complete, challenge 4's lock is hidden and Challenge_4_Locked_state is
            // saved as 0, while challenge 5's lock keeps its scene state.
            Challenge_1_Complete.SetActive(true);

            Challenge_2_Locked.SetActive(false);
            // The unlock is only written to PlayerPrefs and is not read back in this pass, because
            // the lock overlays depend on the previous challenge's complete flag, not on the
            // locked flags.
            PlayerPrefs.SetInt("Challenge_2_Locked_state", 0);
        }

        //challenge two
        if (Challenge_2_Complete_state == 1)
        {
            Challenge_2_Complete.SetActive(true);

            Challenge_3_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_3_Locked_state", 0);
        }

        //challenge three
        if (Challenge_3_Complete_state == 1)
        {
            Challenge_3_Complete.SetActive(true);

            Challenge_4_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_4_Locked_state", 0);
        }

        //challenge four
        if (Challenge_4_Complete_state == 1)
        {
            Challenge_4_Complete.SetActive(true);

            Challenge_5_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_5_Locked_state", 0);
        }

        //challenge five
        if (Challenge_5_Complete_state == 1)
        {
            Challenge_5_Complete.SetActive(true);

            Challenge_6_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_6_Locked_state", 0);
        }

        //challenge six
        if (Challenge_6_Complete_state == 1)
        {
            Challenge_6_Complete.SetActive(true);

            Challenge_7_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_7_Locked_state", 0);
        }

        //challenge seven
        if (Challenge_7_Complete_state == 1)
        {
            Challenge_7_Complete.SetActive(true);

            Challenge_8_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_8_Locked_state", 0);
        }

        //challenge eight
        if (Challenge_8_Complete_state == 1)
        {
            Challenge_8_Complete.SetActive(true);

            Challenge_9_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_9_Locked_state", 0);
        }

        //challenge nine
        if (Challenge_9_Complete_state == 1)
        {
            Challenge_9_Complete.SetActive(true);

            Challenge_10_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_10_Locked_state", 0);
        }

        //challenge ten
        if (Challenge_10_Complete_state == 1)
        {
            Challenge_10_Complete.SetActive(true);

            Challenge_11_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_11_Locked_state", 0);
        }

        //challenge eleven
        if (Challenge_11_Complete_state == 1)
        {
            Challenge_11_Complete.SetActive(true);

            Challenge_12_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_12_Locked_state", 0);
        }

        //challenge twelve
        if (Challenge_12_Complete_state == 1)
        {
            // Same pattern. The blocks do not depend on each other, so a completed challenge
            // unlocks its successor even when earlier challenges are not complete.
            Challenge_12_Complete.SetActive(true);
            Challenge_13_Locked.SetActive(false);
            PlayerPrefs.SetInt("Challenge_13_Locked_state", 0);
        }

        //challenge thirteen
        if (Challenge_13_Complete_state == 1)
        {
            Challenge_13_Complete.SetActive(true);
            Challenge_14_Locked.SetActive(false);

            PlayerPrefs.SetInt("Challenge_14_Locked_state", 0);
        }

        //challenge fourteen
        if (Challenge_14_Complete_state == 1)
        {
            // Challenge 14 is the last, so completing it only shows its overlay and unlocks
            // nothing.
            Challenge_14_Complete.SetActive(true);
        }
        
    }
	
	/// <summary>
	/// No per-frame work; every overlay is set once in Start.
	/// </summary>
	void Update () 
    {	
	}
}
