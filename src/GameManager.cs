/*
 * Keeps money, the selected car and the control mode in PlayerPrefs, switches steering input
 * through RCC_Settings, and buys, selects and spawns display cars from the Cars prefab array.
 * Start loads the saved values and applies the stored control mode, and other scripts find this
 * object by the name "Game_Manager". Update re-reads Current_Shown_Car each frame from the object
 * tagged "Player", so Buy_Car and Select_Car act on whatever car carries that tag. The spawn
 * methods place Cars prefabs at the "Car_Spawn_Position" object with the engine off, the engine
 * starting and player control disabled.
 */
using UnityEngine;
public class GameManager : MonoBehaviour {
    public int Player_Money;
    public int Default_Player_Money;
    public int Selected_Car_ID;
    public int Shown_Car_ID;
    public int Control_Type;
    public GameObject Current_Shown_Car;
    public GameObject Current_Selected_Car;
    public GameObject[] Cars;
    public GameObject[] Wheels;
    public Material [] Car_Colors;
    public GameObject Spawn_Position;
    void Awake() {
        // Keeps this object alive across scene loads, which is what lets later scenes find it by
        // name.
        DontDestroyOnLoad(this.transform.gameObject);
    }
    void Start() {
        // Defaults are control type 1 (UI buttons), car ID 14, and the inspector's
        // Default_Player_Money when nothing is saved; a stored control type other than 1 or 2
        // leaves the RCC steering settings untouched.
        Control_Type = PlayerPrefs.GetInt("Control_Type", 1);
        Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID", 14);
        Player_Money = PlayerPrefs.GetInt("Player_Money", Default_Player_Money);
        if (Control_Type == 1) {
            Controls_UI();
        }

        if (Control_Type == 2) {
            Controls_Accelerometer();
        }
    }

    void Update() {
        Current_Shown_Car = GameObject.FindWithTag("Player");
    }

    public void Controls_Accelerometer() {
        // Mode 2 turns accelerometer steering on, and the choice is saved so Start restores it
        // next session.
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        PlayerPrefs.SetInt("Control_Type", 2);
    }

    public void Controls_UI() {
        // Mode 1 turns both accelerometer and steering-wheel steering off, leaving the on-screen
        // buttons, and saves the choice.
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        PlayerPrefs.SetInt("Control_Type", 1);
    }

    public void Save_Game() {
        PlayerPrefs.SetInt("Player_Money", Player_Money);
    }

    public void Buy_Car() {
        // Example: money 60000 and price 50000 leave 10000, which is saved at once, then the key
        // "Car_ID_<id>_Owned_State" is set to 1 before the car is told to refresh; with too little
        // money nothing changes.
        if (Player_Money >= Current_Shown_Car.GetComponent<CarManager>().Car_Price) {
            Player_Money = Player_Money - Current_Shown_Car.GetComponent<CarManager>().Car_Price;
            PlayerPrefs.SetInt("Player_Money", Player_Money);
            PlayerPrefs.SetInt("Car_ID_" + Current_Shown_Car.GetComponent<CarManager>().Car_ID + "_Owned_State", 1);
            Current_Shown_Car.GetComponent<CarManager>().Update_Car();
        }

        if (Player_Money < Current_Shown_Car.GetComponent<CarManager>().Car_Price) {
        }
    }

    public void Select_Car() {
        Current_Selected_Car = Current_Shown_Car;
        Selected_Car_ID = Current_Selected_Car.GetComponent<CarManager>().Car_ID;
        PlayerPrefs.SetInt("Selected_Car_ID", Selected_Car_ID);
        GameObject.Find("Select_Car_Sound").GetComponent<AudioSource>().PlayOneShot(Current_Selected_Car.GetComponent<CarManager>().Select_Car_Sound);
    }

    public void Main_Menu_1st_Car_Spawn() {
        Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID", 14);
        Spawn_Position = GameObject.Find("Car_Spawn_Position");
        // The ID just read from PlayerPrefs is used as an index into Cars, so a saved ID outside
        // the array's range throws here.
        Current_Shown_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[GameObject.Find("Game_Manager").GetComponent<GameManager>().Selected_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Current_Selected_Car = Current_Shown_Car;
    }

    public void Main_Menu_Car_Spawn() {
        Destroy(Current_Shown_Car);
        Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID", 14);
        Spawn_Position = GameObject.Find("Car_Spawn_Position");
        Current_Shown_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[GameObject.Find("Game_Manager").GetComponent<GameManager>().Selected_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().canControl = false;
        Current_Selected_Car = Current_Shown_Car;
    }

    public void Spawn_Shown_Car() {
        Destroy(Current_Shown_Car);
        Current_Shown_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[GameObject.Find("Game_Manager").GetComponent<GameManager>().Shown_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
        Current_Shown_Car.GetComponent<RCC_CarControllerV3>().canControl = false;
    }
}
