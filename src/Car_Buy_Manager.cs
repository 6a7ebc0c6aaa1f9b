/*
 * Runs the garage car display. One instance of a Garage_Cars prefab stands at the spawn point, and
 * the button handlers swap it by destroying the current instance and instantiating the chosen
 * prefab in its place. Start and Exit_Car_Shop both reload the saved selection from PlayerPrefs
 * and show that car again, while the Selecet_Car handlers change only the car on display. Each
 * frame Update reads the displayed car's CarManager ownership state and sets the buy and select
 * buttons and the buy label from it.
 */
using UnityEngine;
using UnityEngine.UI;


public class Car_Buy_Manager : MonoBehaviour {

    public GameObject Current_Car;

    public Button Buy_Car_Button;
    public Button Select_Car_Button;


    public Text Car_Cost_Text;
    public GameObject Buy_Car_Button_Object;

    public GameObject Spawn_Position;

    public GameObject[] Garage_Cars;
    public GameObject[] Race_Cars;

    public GameObject Previous_Car;

    /// <summary>
    /// Shown_Car_ID tracks the car on display while browsing. Selected_Car_ID mirrors the saved
    /// choice and is only read in this class, never written back to PlayerPrefs.
    /// </summary>
    public int Shown_Car_ID; //Shown Car in ID
    public int Selected_Car_ID; //Current Car in ID


    public Text Shown_Car_ID_Text;
    public Text Selected_Car_ID_Text;


    // Use this for initialization
    void Start () {

        Spawn_Position = GameObject.Find("Car_Spawn_Position");
        // GetInt yields 0 when the key has never been saved, so a first visit shows
        // Garage_Cars[0]; the saved ID must be a valid index into Garage_Cars.
        Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID");
        Shown_Car_ID = Selected_Car_ID; //Reseting shown ID to selected one, when entering the screen
        Shown_Car_ID_Text.text = Shown_Car_ID.ToString();


        // The display car is spawned with its engine not running but flagged as starting; every
        // spawn path in this class sets the same two flags.
        Current_Car = Instantiate(Garage_Cars[Selected_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

    }

    /// <summary>
    /// Swaps whatever car is being browsed back to the saved selection, so reopening the garage
    /// starts from the chosen car rather than the last one viewed. Car_Cost_Text keeps showing the
    /// last browsed price.
    /// </summary>
    public void Exit_Car_Shop()
    {
        //Also means exiting the garage


        Previous_Car = Current_Car;
        // Previous_Car and Current_Car name the same object here, so this removes the car on
        // display; Unity defers the actual removal to the end of the frame.
        Destroy(Previous_Car);

        //Here we will delete preselcted car, so if player clicked graraggae again it will show car, that is slected right now;



        //Here we spawning car, that was selected by player

        Previous_Car = Current_Car;

        Selected_Car_ID = PlayerPrefs.GetInt("Selected_Car_ID");
        Shown_Car_ID = Selected_Car_ID; //Reseting shown ID to selected one
        // Unlike the Selecet_Car handlers, this shows the bare number without the "Current_Car_ID
        // " prefix.
        Shown_Car_ID_Text.text = Shown_Car_ID.ToString();


        Current_Car = Instantiate(Garage_Cars[Selected_Car_ID], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;



    }

    // Update is called once per frame
    void Update () {


        // Owned_State picks the button layout. 0 shows an active buy button, 1 shows select and
        // hides buy, and 2 or 3 show a disabled buy button labelled Premium or Prize Car. Any
        // other value leaves the buttons as an earlier frame set them.
        if (Current_Car.GetComponent<CarManager>().Owned_State == 0)
        {
            //Hide and show required buttons
            Buy_Car_Button.gameObject.SetActive(true);
            Select_Car_Button.gameObject.SetActive(false);
            Buy_Car_Button.interactable = true;
            // The buy label is the first child of Buy_Car_Button_Object, which must carry a Text
            // component.
            Buy_Car_Button_Object.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Buy Car";
        }
        if (Current_Car.GetComponent<CarManager>().Owned_State == 1)
        {
            Buy_Car_Button.gameObject.SetActive(false);
            Select_Car_Button.gameObject.SetActive(true);
            Buy_Car_Button.interactable = false;
            // The label text still changes even though the buy button is hidden in this state.
            Buy_Car_Button_Object.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Owned";
        }
        if (Current_Car.GetComponent<CarManager>().Owned_State == 2)
        {
            Buy_Car_Button.gameObject.SetActive(true);
            Select_Car_Button.gameObject.SetActive(false);
            Buy_Car_Button.interactable = false;
            Buy_Car_Button_Object.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Premium";
        }
        if (Current_Car.GetComponent<CarManager>().Owned_State == 3)
        {
            Buy_Car_Button.gameObject.SetActive(true);
            Select_Car_Button.gameObject.SetActive(false);
            Buy_Car_Button.interactable = false;
            Buy_Car_Button_Object.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Prize Car";
        }
    }


 


  


     


    /// <summary>
    /// Each Selecet_Car handler shows one fixed Garage_Cars entry, 0 through 4, so the array needs
    /// at least five prefabs. Selected_Car_ID and PlayerPrefs are left untouched, so browsing
    /// changes nothing saved.
    /// </summary>
    public void Selecet_Car_1()
    {
       

             

        Previous_Car = Current_Car;
        Destroy(Previous_Car);

        Previous_Car = Current_Car;
        Shown_Car_ID = 0;
        Current_Car = Instantiate(Garage_Cars[0], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

        Shown_Car_ID_Text.text = "Current_Car_ID " + Shown_Car_ID.ToString();


        // The price comes from the new car's own CarManager with " Cr." appended; a Car_Price of
        // 5000 reads "5000 Cr.".
        Car_Cost_Text.text = Current_Car.GetComponent<CarManager>().Car_Price + " Cr.";




    }
    public void Selecet_Car_2()
    {
      


       

        Previous_Car = Current_Car;
        Destroy(Previous_Car);



        Previous_Car = Current_Car;
        Shown_Car_ID = 1;
        Current_Car = Instantiate(Garage_Cars[1], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

        Previous_Car = Current_Car;
        Shown_Car_ID_Text.text = "Current_Car_ID " + Shown_Car_ID.ToString();


        Car_Cost_Text.text = Current_Car.GetComponent<CarManager>().Car_Price + " Cr.";


    }
    public void Selecet_Car_3()
    {
        


       

        Previous_Car = Current_Car;
        Destroy(Previous_Car);
       


        Shown_Car_ID = 2;
        Current_Car = Instantiate(Garage_Cars[2], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

        Previous_Car = Current_Car;
        Shown_Car_ID_Text.text = "Current_Car_ID " + Shown_Car_ID.ToString();

        Car_Cost_Text.text = Current_Car.GetComponent<CarManager>().Car_Price + " Cr.";

    }
    public void Selecet_Car_4()
    {
        



        Previous_Car = Current_Car;
        Destroy(Previous_Car);



        Shown_Car_ID = 3;
        Current_Car = Instantiate(Garage_Cars[3], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

        Previous_Car = Current_Car;
        Shown_Car_ID_Text.text = "Current_Car_ID " + Shown_Car_ID.ToString();

        Car_Cost_Text.text = Current_Car.GetComponent<CarManager>().Car_Price + " Cr.";

    }
    public void Selecet_Car_5()
    {
       



        Previous_Car = Current_Car;
        Destroy(Previous_Car);

       


        Shown_Car_ID = 4;
        Current_Car = Instantiate(Garage_Cars[4], Spawn_Position.transform.position, Spawn_Position.transform.rotation);
        Current_Car.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        Current_Car.GetComponent<RCC_CarControllerV3>().engineStarting = true;

        Previous_Car = Current_Car;
        Shown_Car_ID_Text.text = "Current_Car_ID " + Shown_Car_ID.ToString();


        Car_Cost_Text.text = Current_Car.GetComponent<CarManager>().Car_Price + " Cr.";
    }

 



}
