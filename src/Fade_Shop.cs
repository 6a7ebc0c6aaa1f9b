/*
 * Fade_Shop_now shows Fader_Car_Selection for one second of scaled time and then hides it. Each
 * call starts its own coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fade_Shop : MonoBehaviour
{
    public GameObject Fader_Car_Selection;

    public void Fade_Shop_now()
    {
        StartCoroutine("Fade_Shop_Coroutine");
    }

    IEnumerator Fade_Shop_Coroutine()
    {
        Fader_Car_Selection.SetActive(true);
        yield return new WaitForSeconds(1);
        Fader_Car_Selection.SetActive(false);
    }
}
