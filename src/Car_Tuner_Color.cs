/*
 * Applies a colour built from four byte channels to the body material of the "Player" car. Update
 * keeps the car, its Vehicle_Info and that material refreshed every frame.
 */
using UnityEngine;



public class Car_Tuner_Color : MonoBehaviour
{
    public byte Main_color_R;
    public byte Main_color_G;
    public byte Main_color_B;
    public byte Main_color_A;
    public GameObject Car;
    public Material Car_Body_Color;
    public Vehicle_Info Vehicle_Info_Script;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Car = GameObject.FindWithTag("Player");
        Vehicle_Info_Script = GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>();
        Car_Body_Color = GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Car_Color;
    }

    /// <summary>
    /// Color32 bytes become 0–1 floats, so 255 gives 1.0 and an alpha of 0 makes the colour fully
    /// transparent.
    /// </summary>
    public void Apply_Color() {
        Car_Body_Color.color = new Color32(Main_color_R, Main_color_G, Main_color_B, Main_color_A);
        GameObject.FindWithTag("Player").GetComponent<Vehicle_Info>().Car_Color.color = Car_Body_Color.color;
        
    }
}
