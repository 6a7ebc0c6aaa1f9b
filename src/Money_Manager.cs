/*
 * Holds the player's credit total, loads it once from PlayerPrefs and shows it every frame with a
 * " Cr." suffix; only Save_Money writes it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money_Manager : MonoBehaviour {

    public int Player_Money;

    public Text Current_Money;

    // Use this for initialization
    void Start () {

        // Without a saved key, the Inspector value stays.
        if (PlayerPrefs.HasKey("Player_Money"))
        {
            Player_Money = PlayerPrefs.GetInt("Player_Money"); 
        }

    }
	
	// Update is called once per frame
	void Update () {

        Current_Money =  GameObject.Find("Current_Money_Text").GetComponent<Text>();

        Current_Money.text = Player_Money.ToString() + " Cr.";

    }


    public void Save_Money()
    {
        PlayerPrefs.SetInt("Player_Money", Player_Money);

    }
}
