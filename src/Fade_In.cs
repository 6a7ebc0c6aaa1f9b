/*
 * Hides the Fader_In object at start and shows it again when Fade_In_Now is called.
 */
using UnityEngine;

public class Fade_In : MonoBehaviour
{
    public GameObject Fader_In;

    void Start()
    {
        Fader_In.SetActive(false);
    }


    public void Fade_In_Now()
    {
        Fader_In.SetActive(true);
    }


    void Update()
    {

    }
}
