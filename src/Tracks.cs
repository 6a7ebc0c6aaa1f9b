/*
 * Unlocks the second and third tracks: saved flags in PlayerPrefs hide each track's blocker at
 * start, and each buy method spends the balance held by GameManager, hides the blocker, saves the
 * flag and then saves the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tracks : MonoBehaviour {

    public GameObject Track_1;
    public GameObject Track_2;
    public GameObject Track_3;

    public GameObject Track_1_Blocker;
    public GameObject Track_2_Blocker;
    public GameObject Track_3_Blocker;

    public int Track_1_Lock;
    public int Track_2_Lock;
    public int Track_3_Lock;

    public int Track_2_Price;
    public int Track_3_Price;

    /// <summary>
    /// Holds the object named Game_Manager; the balance is read and written through its GameManager
    /// component.
    /// </summary>
    public GameObject Player_Money;

    void Start()
    {
        Player_Money = GameObject.Find("Game_Manager");

        // Missing keys default to 0, meaning locked; only 1 hides a blocker.
        Track_2_Lock = PlayerPrefs.GetInt("Track_2_Lock", 0);
        Track_3_Lock = PlayerPrefs.GetInt("Track_3_Lock", 0);

        if (Track_2_Lock == 1)
        {
            Track_2_Blocker.SetActive(false);
        }

        if (Track_3_Lock == 1)
        {
            Track_3_Blocker.SetActive(false);
        }
            

    }

    #region Track_2_buy

    /// <summary>
    /// Buys only when the balance covers the price, so equal amounts succeed: a balance of 3000 and
    /// a price of 2000 leave 1000 before Save_Game stores it.
    /// </summary>
    public void buy_track_2()
    {
        if (Player_Money.GetComponent<GameManager>().Player_Money >= Track_2_Price)
        {
            PlayerPrefs.SetInt("Track_2_Lock", 1);
            Track_2_Lock = 1;

            Track_2_Blocker.SetActive(false);

            Player_Money.GetComponent<GameManager>().Player_Money = Player_Money.GetComponent<GameManager>().Player_Money - Track_2_Price;

            Player_Money.GetComponent<GameManager>().Save_Game();
        }
    }

    #endregion

    #region Track_3_buy

    public void buy_track_3()
    {
        if (Player_Money.GetComponent<GameManager>().Player_Money >= Track_3_Price)
        {
            PlayerPrefs.SetInt("Track_3_Lock", 1);
            Track_3_Lock = 1;

            Track_3_Blocker.SetActive(false);

            Player_Money.GetComponent<GameManager>().Player_Money = Player_Money.GetComponent<GameManager>().Player_Money - Track_3_Price;
            Player_Money.GetComponent<GameManager>().Save_Game();
        }
    }

    #endregion

    void Update ()
    {
		
	}
}
