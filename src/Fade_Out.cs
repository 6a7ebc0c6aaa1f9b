/*
 * Shows Fader_Out at start and hides it after one second. Fade_Out_Now repeats the same
 * show-then-hide through the coroutine, whose wait uses scaled game time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fade_Out : MonoBehaviour
{
    public GameObject Fader_Out;

    void Start()
    {
        Fader_Out.SetActive(true);
        StartCoroutine("Fade_Out_Coroutine");
    }

    public void Fade_Out_Now()
    {
        StartCoroutine("Fade_Out_Coroutine");
    }


    IEnumerator Fade_Out_Coroutine()
    {
        Fader_Out.SetActive(true);
        yield return new WaitForSeconds(1);
        Fader_Out.SetActive(false);
    }


    void Update()
    {

    }
}
