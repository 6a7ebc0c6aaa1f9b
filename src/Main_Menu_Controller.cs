/*
 * Shows cars in the menu at "Car_Spawn_Position" using the Cars array on the "Game_Manager"
 * object, and keeps its own Spawned_Car reference apart from GameManager's. Start shows the saved
 * selected car, and each Show_Car_ID method replaces it with a fixed index, engine off and
 * starting.
 */
using UnityEngine;
public class Main_Menu_Controller : MonoBehaviour {
    public GameObject Spawn_Position;
    public GameObject Spawned_Car;
    public int Shown_Car_ID;
    void Start() {
        Spawn_Position = GameObject.Find("Car_Spawn_Position");
        Spawned_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[GameObject.Find("Game_Manager").GetComponent<GameManager>().Selected_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
    }

    public void Change_Color() {
        // Copies every property of Car_Colors[0] onto the car's body material, so only the first
        // color is ever applied.
        Spawned_Car.GetComponent<CarManager>().Car_Body_Material.CopyPropertiesFromMaterial(GameObject.Find("Game_Manager").GetComponent<GameManager>().Car_Colors[0]);
    }

    public void Show_Car_ID_0() {
        // Destroying first keeps a single display car, and Shown_Car_ID records which index is
        // shown.
        Destroy(Spawned_Car);
        Shown_Car_ID = 0;
        Spawned_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[Shown_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
    }

    public void Show_Car_ID_1() {
        Destroy(Spawned_Car);
        Shown_Car_ID = 1;
        Spawned_Car = Instantiate(GameObject.Find("Game_Manager").GetComponent<GameManager>().Cars[Shown_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Spawned_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;
    }

    void Update() {
    }
}
