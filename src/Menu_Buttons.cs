/*
 * Runs the main-menu car showroom: at start it re-applies the saved control mode and shows a
 * one-second fade image, and each frame it copies the player's balance and the shown car's price,
 * score multiplier and ownership into UI text and toggles the buy and select buttons. Button
 * handlers mostly forward to the GameManager and Ads components on the object named Game_Manager.
 * Browsing cars works by waiting briefly, destroying the car last found under the Player tag,
 * writing the new index into GameManager.Shown_Car_ID and asking GameManager to spawn it. Update
 * needs a Player-tagged object with a CarManager on every frame, or it throws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SceneManagement;

public class Menu_Buttons : MonoBehaviour {

    /// <summary>
    /// Found by name in Start; every forwarding method reads a component from it, so without an
    /// object named Game_Manager in the scene they all fail.
    /// </summary>
    public GameObject Game_Manager;

    /// <summary>
    /// 1 means on-screen buttons and 2 means accelerometer; Start applies only those two values.
    /// </summary>
    public int Control_Type;

	/// <summary>
	/// Update shows one of these two and hides the other when the shown car's Owned_State is 0 or
	/// 1.
	/// </summary>
	public GameObject Buy_Car_B;
    public GameObject Select_Car_B;

    /// <summary>
    /// Refreshed every frame from the Player tag; the Show_Car coroutines destroy whatever it holds
    /// when their delay ends.
    /// </summary>
    public GameObject Current_Shown_Car;

    public Text Player_Money;
    public Text Car_Cost;
    public Text Car_Multiplier_Text;

    public GameObject F1_Button;

    public GameObject AE86_Button;

    public GameObject AE86R_Button;

    /// <summary>
    /// Shown for one second at start by Fade_Out, then hidden.
    /// </summary>
    public GameObject Fadeout_Image;


    void Start ()
    {
        // AudioListener.volume is global and persists across scene loads, so the menu resets it to
        // full on entry.
        AudioListener.volume = 1;

        // Defaults to 1 (on-screen controls) when no choice has been saved.
        Control_Type = PlayerPrefs.GetInt("Control_Type",1);

        Game_Manager = GameObject.Find("Game_Manager");

        // Started by name, so renaming Fade_Out without updating this string stops the fade with
        // no compile error.
        StartCoroutine("Fade_Out");


        // Re-applying the mode both sets the shared RCC steering flags and writes the same value
        // back to PlayerPrefs.
        if (Control_Type == 1)
        {
            Controls_UI();
        }

        if (Control_Type == 2)
        {
            Controls_Accelerometer();
        }


    }


    #region Social_Links

    /// <summary>
    /// These four handlers only open a fixed external page through Application.OpenURL and change
    /// no game state.
    /// </summary>
    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/Sample-Studio-Page/");
    }

    public void Instagram()
    {
        Application.OpenURL("https://www.instagram.com/sample_studio/");
    }

    public void YouTube()
    {
        Application.OpenURL("https://www.youtube.com/user/SampleStudio");
    }

    public void VK()
    {
        Application.OpenURL("https://vk.com/sample_studio");
    }

    #endregion

    #region Controls

    /// <summary>
    /// Turns accelerometer steering on and steering-wheel steering off, then saves 2 so the next
    /// Start re-applies this mode.
    /// </summary>
    public void Controls_Accelerometer()
    {
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;

        PlayerPrefs.SetInt("Control_Type", 2);
    }

    /// <summary>
    /// Turns both accelerometer and steering-wheel steering off and saves 1.
    /// </summary>
    public void Controls_UI()
    {
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = false;

        PlayerPrefs.SetInt("Control_Type", 1);
    }

    #endregion


    void Update ()
    {

        #region Unlock+Lock_Options

        // Each owned-state key gates one extra car button: 1 shows it and 0 hides it. GetInt
        // without a default returns 0 for a missing key, so these buttons stay hidden until a 1 is
        // saved; any other value leaves the button as it was.
        if(PlayerPrefs.GetInt("Car_ID_15_Owned_State") == 1)
        {
            F1_Button.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Car_ID_15_Owned_State") == 0)
        {
            F1_Button.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Car_ID_16_Owned_State") == 1)
        {
            AE86_Button.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Car_ID_16_Owned_State") == 0)
        {
            AE86_Button.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Car_ID_17_Owned_State") == 1)
        {
            AE86R_Button.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Car_ID_17_Owned_State") == 0)
        {
            AE86R_Button.SetActive(false);
        }

        #endregion

        // Polled every frame, so balance changes made through GameManager appear on the next frame
        // with no event; a balance of 2500 shows as "Your  Balance: 2500 Cr.".
        Player_Money.text = "Your  Balance: " + Game_Manager.GetComponent<GameManager>().Player_Money.ToString() + " Cr.";

        // Looking the car up by tag each frame lets Update follow the car spawned by the Show_Car
        // coroutines without them handing it back.
        Current_Shown_Car = GameObject.FindWithTag("Player");

        Car_Multiplier_Text.text = "multiplier   X  " + Current_Shown_Car.GetComponent<CarManager>().Score_Multiplier.ToString();


        // Owned_State 1 offers Select and shows Owned; 0 offers Buy and shows the price, so a
        // Car_Price of 5000 reads "Car Price: 5000 Cr.". Other values change neither the buttons
        // nor the text.
        if (Current_Shown_Car.GetComponent<CarManager>().Owned_State == 1)
        {
            Buy_Car_B.SetActive(false);
            Select_Car_B.SetActive(true);
            Car_Cost.text = "Owned";
        }

        if (Current_Shown_Car.GetComponent<CarManager>().Owned_State == 0)
        {
            Buy_Car_B.SetActive(true);
            Select_Car_B.SetActive(false);
            Car_Cost.text = "Car Price: " + Current_Shown_Car.GetComponent<CarManager>().Car_Price.ToString() + " Cr.";
        }



    }




    #region Connections_To_Game_Manager

    /// <summary>
    /// These two call GameManager's own control methods, not the Controls_UI and
    /// Controls_Accelerometer methods of this class.
    /// </summary>
    public void Controller_Type_UI()
    {
        Game_Manager.GetComponent<GameManager>().Controls_UI();
    }

    public void Controller_Type_Accel()
    {
        Game_Manager.GetComponent<GameManager>().Controls_Accelerometer();
    }

    #endregion


    #region fade out

    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the image would stay on screen.
    /// </summary>
    IEnumerator Fade_Out()
    {
        Fadeout_Image.SetActive(true);

        yield return new WaitForSeconds(1);

        Fadeout_Image.SetActive(false);
    }

    #endregion

    #region Rewarded_add


    /// <summary>
    /// Delegates to the Ads component on the Game_Manager object.
    /// </summary>
    public void Watch_Rewarded_AD()
    {
        Game_Manager.GetComponent<Ads>().ShowRewardedAd();
    }

    #endregion


    #region Selection_Spawn_Show

    /// <summary>
    /// No money or ownership check happens here; Update only reflects whatever Player_Money and
    /// Owned_State hold afterwards.
    /// </summary>
    public void Select_Car_Button()
    {
        Game_Manager.GetComponent<GameManager>().Select_Car();
    }

    public void Buy_Car_Button()
    {
        Game_Manager.GetComponent<GameManager>().Buy_Car();
    }

    /// <summary>
    /// Asks GameManager to respawn the menu car; unlike the Show_Car coroutines it does not destroy
    /// Current_Shown_Car itself.
    /// </summary>
    public void Exit_With_Not_Your_Car()
    {
        Game_Manager.GetComponent<GameManager>().Main_Menu_Car_Spawn();
    }


    #region  Cars_Shown_Numbers


    /// <summary>
    /// Each Show_Car_IDn handler starts its matching coroutine by name; the pairs differ only in
    /// the index stored, which runs from 0 to 18.
    /// </summary>
    public void Show_Car_ID0()
    {
        StartCoroutine("Show_Car_ID0_Coroutine");
    }

    /// <summary>
    /// Waits 0.3 seconds, then destroys the car Update last found and spawns the new one.
    /// Shown_Car_ID is set before Spawn_Shown_Car so that call runs with the new index. Two quick
    /// presses start two coroutines, and each destroys whatever Current_Shown_Car holds when it
    /// wakes.
    /// </summary>
    IEnumerator Show_Car_ID0_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 0;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID1()
    {
        StartCoroutine("Show_Car_ID1_Coroutine");
    }

    IEnumerator Show_Car_ID1_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 1;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID2()
    {
        StartCoroutine("Show_Car_ID2_Coroutine");
    }

    IEnumerator Show_Car_ID2_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 2;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID3()
    {
        StartCoroutine("Show_Car_ID3_Coroutine");
    }

    IEnumerator Show_Car_ID3_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 3;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID4()
    {
        StartCoroutine("Show_Car_ID4_Coroutine");
    }

    IEnumerator Show_Car_ID4_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 4;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID5()
    {
        StartCoroutine("Show_Car_ID5_Coroutine");
    }

    IEnumerator Show_Car_ID5_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 5;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID6()
    {
        StartCoroutine("Show_Car_ID6_Coroutine");
    }

    IEnumerator Show_Car_ID6_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 6;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID7()
    {
        StartCoroutine("Show_Car_ID7_Coroutine");
    }

    IEnumerator Show_Car_ID7_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 7;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID8()
    {
        StartCoroutine("Show_Car_ID8_Coroutine");
    }

    IEnumerator Show_Car_ID8_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 8;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID9()
    {
        StartCoroutine("Show_Car_ID9_Coroutine");
    }

    IEnumerator Show_Car_ID9_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 9;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID10()
    {
        StartCoroutine("Show_Car_ID10_Coroutine");
    }

    IEnumerator Show_Car_ID10_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 10;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID11()
    {
        StartCoroutine("Show_Car_ID11_Coroutine");
    }

    IEnumerator Show_Car_ID11_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 11;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID12()
    {
        StartCoroutine("Show_Car_ID12_Coroutine");
    }

    IEnumerator Show_Car_ID12_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 12;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID13()
    {
        StartCoroutine("Show_Car_ID13_Coroutine");
    }

    IEnumerator Show_Car_ID13_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 13;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID14()
    {
        StartCoroutine("Show_Car_ID14_Coroutine");
    }

    IEnumerator Show_Car_ID14_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 14;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID15()
    {
        StartCoroutine("Show_Car_ID15_Coroutine");
    }

    /// <summary>
    /// Indices 15, 16 and 17 share their numbers with the owned-state keys that Update uses to show
    /// or hide the three extra car buttons.
    /// </summary>
    IEnumerator Show_Car_ID15_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 15;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID16()
    {
        StartCoroutine("Show_Car_ID16_Coroutine");
    }

    IEnumerator Show_Car_ID16_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 16;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID17()
    {
        StartCoroutine("Show_Car_ID17_Coroutine");
    }

    IEnumerator Show_Car_ID17_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 17;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }



    public void Show_Car_ID18()
    {
        StartCoroutine("Show_Car_ID18_Coroutine");
    }

    IEnumerator Show_Car_ID18_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Current_Shown_Car);
        Game_Manager.GetComponent<GameManager>().Shown_Car_ID = 18;
        Game_Manager.GetComponent<GameManager>().Spawn_Shown_Car();
    }

    #endregion

    #endregion


    #region Load_Track

    /// <summary>
    /// LoadSceneAsync in single mode replaces the menu once loading completes; the returned
    /// operation is not kept, and the scene name must be listed in the build settings.
    /// </summary>
    public void Load_Track_ID0()
    {
        SceneManager.LoadSceneAsync("Track_ID0");
    }

    public void Load_Track_ID1()
    {
        SceneManager.LoadSceneAsync("Track_ID1");
    }

    public void Load_Track_ID2()
    {
        SceneManager.LoadSceneAsync("Track_ID2");
    }

    #endregion

}
