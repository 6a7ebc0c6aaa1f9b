/*
 * Swaps a single test car at Spawn_Position. Each Spawn_N handler destroys the tracked car,
 * instantiates the matching prefab Car_1 to Car_8 at the spawn point's position and rotation, and
 * stores the new instance as Current_Car.
 */
using UnityEngine;

public class M_Test_Sp : MonoBehaviour {

    public GameObject Current_Car;

    public GameObject Car_1;
    public GameObject Car_2;
    public GameObject Car_3;
    public GameObject Car_4;
    public GameObject Car_5;
    public GameObject Car_6;
    public GameObject Car_7;
    public GameObject Car_8;

    /// <summary>
    /// Spawn_Position supplies both the position and the rotation of every spawned car, so it must
    /// be assigned before any Spawn handler runs.
    /// </summary>
    public GameObject Spawn_Position;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



    /// <summary>
    /// Spawn_1 to Spawn_8 differ only in the prefab. Calling the same one twice replaces the car
    /// with a fresh copy of that prefab, which puts it back in the spawn pose.
    /// </summary>
    public void Spawn_1()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_1, Spawn_Position.transform.position, Spawn_Position.transform.rotation);

    }
    public void Spawn_2()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_2, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_3()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_3, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_4()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_4, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_5()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_5, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_6()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_6, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_7()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_7, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }
    public void Spawn_8()
    {
        Destroy(Current_Car);
        Current_Car = Instantiate(Car_8, Spawn_Position.transform.position, Spawn_Position.transform.rotation);
    }












}
