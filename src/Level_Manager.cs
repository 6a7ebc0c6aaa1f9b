/*
 * Runs an in-race scene. Start shows the driving controls, hides the pause menu, spawns the saved
 * car through the persistent "Game_Manager" object and then sets its low-beam headlights. The
 * other methods pass control-mode choices and an ad request to components on that object, toggle
 * pause, and load scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level_Manager : MonoBehaviour {
    public GameObject Game_Manager;
    public GameObject Pause_Menu;
    public GameObject Car_Controls;
    public GameObject Pause_Button;
    public GameObject View_Button;
    public GameObject Race_Camera;
    public GameObject Gas_Button;
    public GameObject Brake_Button;
    public GameObject Right_Button;
    public GameObject Left_Button;
    public GameObject Handbrake_Button;
    public GameObject Race_UI;
    public int Lights_State;
    public AudioListener SceneAudio;
    void Start() {
        AudioListener.volume = 1;
        Game_Manager = GameObject.Find("Game_Manager");
        Pause_Menu.SetActive(false);
        Car_Controls.SetActive(true);
        Pause_Button.SetActive(true);
        View_Button.SetActive(true);
        Gas_Button.SetActive(true);
        Brake_Button.SetActive(true);
        Right_Button.SetActive(true);
        Left_Button.SetActive(true);
        Handbrake_Button.SetActive(true);
        Race_UI.SetActive(true);
        // Reads the saved car ID (default 14) and spawns Cars[ID] at "Car_Spawn_Position"; unlike
        // the menu spawns, the engine and control flags are left as the prefab sets them.
        Game_Manager.GetComponent<GameManager>().Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID", 14);
        Game_Manager.GetComponent<GameManager>().Spawn_Position = GameObject.Find("Car_Spawn_Position");
        Game_Manager.GetComponent<GameManager>().Current_Shown_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[GameObject.Find("Game_Manager").GetComponent<GameManager>().Selected_Car_ID], Game_Manager.GetComponent<GameManager>().Spawn_Position.transform.position, Game_Manager.GetComponent<GameManager>().Spawn_Position.transform.rotation);
        // Lights_State 1 turns the low beams on, 0 turns them off, and any other value leaves the
        // prefab's setting; the car is found by the "Player" tag.
        if (Lights_State == 1) {
            GameObject.FindWithTag("Player").GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = true;
        }

        if (Lights_State == 0) {
            GameObject.FindWithTag("Player").GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = false;
        }
    }

    public void finish_ad() {
        Game_Manager.GetComponent<Ads>().ShowAd();
    }

    public void Controller_Type_UI() {
        Game_Manager.GetComponent<GameManager>().Controls_UI();
    }

    public void Controller_Type_Accel() {
        Game_Manager.GetComponent<GameManager>().Controls_Accelerometer();
    }

    public void TogglePauseMenu() {
        // The menu's state is flipped first and every later line reads the new state, so each call
        // either fully pauses or fully resumes.
        Pause_Menu.SetActive(!Pause_Menu.activeSelf);
        Car_Controls.SetActive(!Pause_Menu.activeSelf);
        Pause_Button.SetActive(!Pause_Menu.activeSelf);
        View_Button.SetActive(!Pause_Menu.activeSelf);
        // Pausing sets a near-zero time scale rather than zero, and mutes audio.
        Time.timeScale = (Pause_Menu.activeSelf) ? 0.0000001f : 1f;
        AudioListener.volume = (Pause_Menu.activeSelf) ? 0f : 1f;
        Gas_Button.SetActive(!Pause_Menu.activeSelf);
        Brake_Button.SetActive(!Pause_Menu.activeSelf);
        Right_Button.SetActive(!Pause_Menu.activeSelf);
        Left_Button.SetActive(!Pause_Menu.activeSelf);
        Handbrake_Button.SetActive(!Pause_Menu.activeSelf);
        Race_UI.SetActive(!Pause_Menu.activeSelf);
    }

    public void To_Main_Menu() {
        // The time scale is reset to 1 before loading so the next scene does not start nearly
        // frozen.
        Time.timeScale = 1;
        SceneManager.LoadSceneAsync("main_menu");
    }

    public void Restart_Level() {
        SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);
        Time.timeScale = 1;
    }

    void Update() {
    }
}
