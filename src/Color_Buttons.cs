/*
 * Runs a paint shop for the car tagged Player. Each Button_Color_ID method puts a paint number
 * into the car's CarManager as Shopping_Paint_ID, calls Update_Shop_Color, sets Color_Price and
 * plays the select sound. Update finds the car again every frame and writes the price into
 * Color_Price_Text. Purchase_Color checks GameManager's Player_Money against Color_Price, copies
 * the shopping paint into Paint_ID and stores it in PlayerPrefs under a per-car key. It then
 * refreshes the car, takes the money away and calls Save_Game. Purchase_Color reads whatever
 * Color_Price and Shopping_Paint_ID the last color button set, so the two match only when both are
 * set through these buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Color_Buttons : MonoBehaviour
{

    /// <summary>
    /// Price of the paint picked most recently. Each color button overwrites it, and Purchase_Color
    /// compares it with the player's money and deducts it. The Inspector value applies until the
    /// first button press.
    /// </summary>
    public int Color_Price;

    /// <summary>
    /// Found by name in Start, so an object called Game_Manager must exist when this component
    /// starts. It supplies Player_Money and Save_Game.
    /// </summary>
    public GameObject Game_Manager;
    /// <summary>
    /// Found again by the Player tag on every Update, so an Inspector value matters only for a call
    /// made before the first frame. If no object has the tag, this becomes null and the button
    /// handlers would throw on GetComponent.
    /// </summary>
    public GameObject Current_Car;

    /// <summary>
    /// Rewritten every frame from Color_Price, so it shows the price of the last button pressed.
    /// </summary>
    public Text Color_Price_Text;


    /// <summary>
    /// Menu_Source plays Paint_Select for every color button and Paint_Buy only after a purchase
    /// that passes the money check.
    /// </summary>
    public AudioSource Menu_Source;
    public AudioClip Paint_Select;
    public AudioClip Paint_Buy;


    /// <summary>
    /// Start runs once, so if the Game_Manager object is replaced later, this reference is not
    /// refreshed.
    /// </summary>
    void Start()
    {
        Game_Manager = GameObject.Find("Game_Manager");

    }

    void Update()
    {
        // Looked up every frame rather than cached, so the shop follows whichever object has the
        // Player tag at the moment.
        Current_Car = GameObject.FindWithTag("Player");



        // int.ToString here adds no digit grouping, so a price of 5000 shows as "5000 Cr.".
        Color_Price_Text.text = Color_Price.ToString() + " Cr.";
    }


    public void Exit_Without_Buying()
    {
        // The color buttons change only Shopping_Paint_ID, so Paint_ID and the PlayerPrefs entry
        // still hold the last bought paint when Update_Color is called. Shopping_Paint_ID is left
        // as the buttons set it.
        Current_Car.GetComponent<CarManager>().Update_Color();
    }


    /// <summary>
    /// Order matters here. The money check comes first so that a refused attempt changes neither
    /// the paint nor the money, and Save_Game is called only after both have changed.
    /// </summary>
    public void Purchase_Color()
    {
        // An early exit leaves everything untouched and plays no sound. Equal money is enough:
        // with 1000 credits and a price of 1000, the purchase goes through and leaves 0.
        if (Game_Manager.GetComponent<GameManager>().Player_Money < Color_Price) return;

        // Makes the paint chosen by the last color button the car's actual paint.
        Current_Car.GetComponent<CarManager>().Paint_ID = Current_Car.GetComponent<CarManager>().Shopping_Paint_ID;
        // The key is built from the car's Car_ID, so each car keeps its own paint. For Car_ID 3
        // and paint 20, it stores 20 under "Car_ID_3_Paint".
        PlayerPrefs.SetInt("Car_ID_" + Current_Car.GetComponent<CarManager>().Car_ID.ToString() + "_Paint", Current_Car.GetComponent<CarManager>().Paint_ID);

        // Runs after Paint_ID and the stored value have both been set.
        Current_Car.GetComponent<CarManager>().Update_Car();


        // Deducted only after the paint is applied. For example, 7000 credits minus a price of
        // 5000 leaves 2000.
        Game_Manager.GetComponent<GameManager>().Player_Money = Game_Manager.GetComponent<GameManager>().Player_Money - Color_Price;
        // Called last, so it runs with Player_Money already reduced.
        Game_Manager.GetComponent<GameManager>().Save_Game();


        // Plays only on a successful purchase; a refused one is silent.
        Menu_Source.PlayOneShot(Paint_Buy);
    }


    /// <summary>
    /// Each Button_Color_ID method follows the same steps: it writes its own suffix number as
    /// Shopping_Paint_ID, calls Update_Shop_Color, sets Color_Price and plays Paint_Select. Nothing
    /// is saved and no money moves until Purchase_Color. Paint numbers 0 to 17 cost 1000.
    /// </summary>
    public void Button_Color_ID0()
    {
        // Purchase_Color later copies the number written here into Paint_ID.
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 0;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        // The price is set after Update_Shop_Color has run. Update copies it into the price text.
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID1()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 1;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID2()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 2;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID3()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 3;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID4()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 4;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID5()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 5;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select); 
    }

    public void Button_Color_ID6()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 6;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID7()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 7;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID8()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 8;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID9()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 9;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID10()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 10;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID11()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 11;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;


        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID12()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 12;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID13()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 13;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;


        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID14()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 14;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID15()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 15;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID16()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 16;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID17()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 17;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 1000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// From paint 18 up to 25, the price rises to 3000.
    /// </summary>
    public void Button_Color_ID18()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 18;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID19()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 19;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID20()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 20;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID21()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 21;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID22()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 22;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID23()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 23;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// Last paint in the 3000 tier.
    /// </summary>
    public void Button_Color_ID24()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 24;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID25()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 25;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 3000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// Paints 26 to 41 cost 2500, which is less than the 3000 tier before them, so prices do not
    /// rise with the paint number.
    /// </summary>
    public void Button_Color_ID26()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 26;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID27()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 27;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID28()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 28;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID29()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 29;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID30()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 30;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID31()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 31;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID32()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 32;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID33()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 33;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID34()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 34;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID35()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 35;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID36()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 36;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID37()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 37;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID38()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 38;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID39()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 39;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID40()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 40;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500; 

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID41()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 41;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 2500;


        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// Paints 42 to 61 form the top tier at 5000.
    /// </summary>
    public void Button_Color_ID42()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 42;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID43()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 43;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000; 

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID44()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 44;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID45()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 45;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000; 

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID46()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 46;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID47()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 47;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID48()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 48;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID49()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 49;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID50()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 50;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;


        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// Every paint from 42 on shares the 5000 price, so Purchase_Color needs at least 5000 credits
    /// for any of them.
    /// </summary>
    public void Button_Color_ID51()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 51;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID52()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 52;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID53()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 53;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID54()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 54;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID55()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 55;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID56()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 56;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID57()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 57;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID58()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 58;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID59()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 59;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    public void Button_Color_ID60()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 60;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }

    /// <summary>
    /// Highest paint number any button here selects. A new paint needs another method of this shape
    /// with its own number and price.
    /// </summary>
    public void Button_Color_ID61()
    {
        Current_Car.GetComponent<CarManager>().Shopping_Paint_ID = 61;
        Current_Car.GetComponent<CarManager>().Update_Shop_Color();
        Color_Price = 5000;

        Menu_Source.PlayOneShot(Paint_Select);
    }
}
