/*
 * Lets UI buttons change the livery and bodykit indices of whichever object is tagged "Player",
 * and trigger a wash. Update copies the car's current indices and its Vehicle_Info every frame.
 * Each step method changes the local copy, writes it back to the car, then asks Vehicle_Info to
 * reapply it. The step methods therefore need Update to have run once, or Vehicle_Info_Script is
 * still unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Car_Tuner : MonoBehaviour
{
    public int Livery_ID;
    public int Bodykit_ID;
    public GameObject Car;
    public Vehicle_Info Vehicle_Info_Script;


    void Start()
    {
        
    }

    /// <summary>
    /// Refreshed every frame so the tuner follows whichever object currently carries the "Player"
    /// tag. Livery_ID and Bodykit_ID are re-read from its Vehicle_Info.
    /// </summary>
    void Update()
    {
        Livery_ID = GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Livery;
        Bodykit_ID = GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Bodykit;
        Car = GameObject.FindWithTag("Player");
        Vehicle_Info_Script = GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>();
    }

    /// <summary>
    /// No range check is made here, so stepping down from 0 gives -1; handling out-of-range indices
    /// is left to Vehicle_Info.
    /// </summary>
    public void Change_Livery_Up() {
        Livery_ID = Livery_ID + 1;
        GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Livery = Livery_ID;
        Vehicle_Info_Script.Livery_Update();
    }
    public void Change_Livery_Down()
    {
        Livery_ID = Livery_ID - 1;
        GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Livery = Livery_ID;
        Vehicle_Info_Script.Livery_Update();
    }

    //bodykit
    public void Change_Bodykit_Up()
    {
        Bodykit_ID = Bodykit_ID + 1;
        GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Bodykit = Bodykit_ID;
        Vehicle_Info_Script.Bodykit_Update();
    }
    public void Change_Bodykit_Down()
    {
        Bodykit_ID = Bodykit_ID - 1;
        GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Current_Bodykit = Bodykit_ID;
        Vehicle_Info_Script.Bodykit_Update();
    }
    /// <summary>
    /// Uses the reference cached by the last Update, not a fresh lookup.
    /// </summary>
    public void Wash() {
        Vehicle_Info_Script.Car_Wash();
    }


}
