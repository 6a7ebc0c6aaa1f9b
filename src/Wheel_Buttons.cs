/*
 * Drives a wheel shop: buttons preview a wheel on the car tagged Player, Update shows or hides the
 * buy button and price, and Purchase_Wheels commits the choice. Preview and ownership live in two
 * CarManager fields, Shopping_Wheel_ID and Wheel_ID; the buy button shows only while they differ.
 * Each wheel button waits 0.3 s, then sets the preview ID, refreshes the car's shop wheels and
 * sets Wheel_Price, which Purchase_Wheels charges.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Wheel_Buttons : MonoBehaviour
{
    public int Wheel_Price;
    public GameObject Game_Manager;
    public GameObject Current_Car;
    public Text Wheel_Price_Text;
    public GameObject Wheel_Buy_Button;

    // Use this for initialization
    void Start()
    {
        Game_Manager = GameObject.Find("Game_Manager");
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame so a replaced Player car is followed; the other methods read this
        // field, so they depend on Update having run first.
        Current_Car = GameObject.FindWithTag("Player");

        //Shop Wheels
        if (Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID == Current_Car.GetComponent<CarManager>().Wheel_ID){
            Wheel_Buy_Button.SetActive (false);
            Wheel_Price_Text.text = (" ");
        } else {
            Wheel_Buy_Button.SetActive (true);
            Wheel_Price_Text.text = (Wheel_Price.ToString() + " Cr.");
        }
    }

    public void Exit_Without_Buying ()
    {
        Current_Car.GetComponent<CarManager>().Update_Wheels();
        Current_Car.GetComponent<CarManager>().Update_Car();
    }
    public void Purchase_Wheels ()
    {
        // Equal money is enough: 2500 Cr. against a 2500 price buys and leaves 0.
        if (Game_Manager.GetComponent<GameManager>().Player_Money < Wheel_Price) return;
        Current_Car.GetComponent<CarManager>().Wheel_ID = Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID;
        // One key per car, e.g. car 3 gives "Car_ID_3_Wheel".
        PlayerPrefs.SetInt("Car_ID_" + Current_Car.GetComponent<CarManager>().Car_ID.ToString() + "_Wheel", Current_Car.GetComponent<CarManager>().Wheel_ID);

        Current_Car.GetComponent<CarManager>().Update_Car();
        // Deducting before Save_Game makes the saved money include this purchase.
        Game_Manager.GetComponent<GameManager>().Player_Money = Game_Manager.GetComponent<GameManager>().Player_Money - Wheel_Price;
        Game_Manager.GetComponent<GameManager>().Save_Game();
    }


    ///ON BUTTON CLICK WHEELS
    public void Button_Wheel_ID0 ()
    {
        // The string must match the coroutine method's name exactly, so renaming one without the
        // other stops this button.
        StartCoroutine("Button_Wheel_ID0_Coroutine");
    }
    IEnumerator Button_Wheel_ID0_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID = 0;
        Current_Car.GetComponent<CarManager>().Update_Shop_Wheels();
        // The price changes only after the delay, so within those 0.3 s Wheel_Price still holds
        // the previous selection's or Inspector value.
        Wheel_Price = 2500;
    }

    public void Button_Wheel_ID1 ()
    {
        StartCoroutine("Button_Wheel_ID1_Coroutine");
    }
    IEnumerator Button_Wheel_ID1_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID = 1;
        Current_Car.GetComponent<CarManager>().Update_Shop_Wheels();
        Wheel_Price = 3000;
    }

    public void Button_Wheel_ID2 ()
    {
        StartCoroutine("Button_Wheel_ID2_Coroutine");
    }
    IEnumerator Button_Wheel_ID2_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID = 2;
        Current_Car.GetComponent<CarManager>().Update_Shop_Wheels();
        Wheel_Price = 3000;
    }

    public void Button_Wheel_ID3 ()
    {
        StartCoroutine("Button_Wheel_ID3_Coroutine");
    }
    IEnumerator Button_Wheel_ID3_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID = 3;
        Current_Car.GetComponent<CarManager>().Update_Shop_Wheels();
        Wheel_Price = 3000;
    }

    public void Button_Wheel_ID4 ()
    {
        StartCoroutine("Button_Wheel_ID4_Coroutine");
    }
    IEnumerator Button_Wheel_ID4_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);
        Current_Car.GetComponent<CarManager>().Shopping_Wheel_ID = 4;
        Current_Car.GetComponent<CarManager>().Update_Shop_Wheels();
        Wheel_Price = 5000;
    }

}
