/*
 * Tracks one car's dirt, livery, bodykit and mileage, keeping the first three in PlayerPrefs under
 * keys built from Car_ID. Start restores the saved state and applies it. Update builds up dirt
 * while the RCC controller's speed is above 30, and adds mileage once per second. Livery_Update,
 * Bodykit_Update and Car_Wash apply a change and save it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Vehicle_Info : MonoBehaviour
{
    public int Car_ID;
    public Material Car_Color;
    public Material Car_Dirt;
    public float Car_Dirtiness_float;
    public float t;
    public float Mileage;
    public float Current_Mileage;
    public Text Mileage_Display;
    public Texture[] Liveries;
    public int Current_Livery;
    public GameObject Body_Tuneable;
    public GameObject[] Tuning_Bodykits;
    public int Current_Bodykit;
    public string Save_Livery;
    public string Save_Bodykit;
    public string Save_Dirt;

    /// <summary>
    /// Whole-second time at which mileage is next added.
    /// </summary>
    private int nextUpdate = 1;

    // Start is called before the first frame update
    void Start()
    {
        Save_Livery = "Car_ID" + Car_ID.ToString() + " Livery";

        Save_Bodykit = "Car_ID" + Car_ID.ToString() + " Bodykit";

        Save_Dirt = "Car_ID" + Car_ID.ToString() + " Dirt";

        // Keys missing from PlayerPrefs read as 0, so a new car starts clean with livery and
        // bodykit index 0.
        Car_Dirtiness_float = PlayerPrefs.GetFloat(Save_Dirt);
        t = PlayerPrefs.GetFloat(Save_Dirt);

        Car_Dirt.color = new Color(1, 1, 1, Car_Dirtiness_float);

        Current_Livery = PlayerPrefs.GetInt(Save_Livery);
        Car_Color.mainTexture = Liveries[Current_Livery];

        Current_Bodykit = PlayerPrefs.GetInt(Save_Bodykit);
        Tuning_Bodykits = GameObject.FindGameObjectsWithTag("Bodykit");

        Bodykit_Update();
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.GetComponent<RCC_CarControllerV3>().speed > 30)
        {
            Car_Dirt.color = new Color(1, 1, 1, Car_Dirtiness_float);
            // Lerp(0,1,t) is t clamped to 0..1, and the colour set above uses the previous frame's
            // value.
            Car_Dirtiness_float = Mathf.Lerp(0, 1, t);

            if(t< 1f)
            {
                // Dirt rises by 1 per 300 seconds above speed 30, so a clean car is fully dirty
                // after five minutes of such driving.
                t += Time.deltaTime / 300;
                PlayerPrefs.SetFloat(Save_Dirt, t);
            }

            if(t == 1f)
            {
                t = 1f;
            }
        }

        if(Time.time >= nextUpdate)
        {
            // Flooring schedules the next tick at the following whole second, so 4.03 gives 5.
            nextUpdate = Mathf.FloorToInt(Time.time) + 1;
            Mileage_Function();
        }

    }

    public void Livery_Update()
    {
        Car_Color.mainTexture = Liveries[Current_Livery];
        PlayerPrefs.SetInt(Save_Livery, Current_Livery);
    }

    public void Bodykit_Update()
    {
        foreach(GameObject Bodykits in Tuning_Bodykits)
        {
            Bodykits.SetActive(false);
        }
        // The index selects a child of Body_Tuneable, shown after every "Bodykit"-tagged object is
        // hidden.
        Body_Tuneable.transform.GetChild(Current_Bodykit).gameObject.SetActive(true);

        PlayerPrefs.SetInt(Save_Bodykit, Current_Bodykit);
    }

    public void Car_Wash()
    {
        t = 0f;
        Car_Dirtiness_float = 0;
        Car_Dirt.color = new Color(1, 1, 1, t);
        PlayerPrefs.SetFloat(Save_Dirt, t);
    }

    public void Mileage_Function()
    {
        // Speed divided by 3600 is the distance for one one-second tick, so a speed of 72 adds
        // 0.02.
        Current_Mileage = ((transform.GetComponent<RCC_CarControllerV3>().speed / 60) / 60);
        Mileage = Mileage + Current_Mileage;
        Mileage_Display.text = Mileage.ToString() + " KM";
    }
}
