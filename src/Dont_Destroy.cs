/*
 * Keeps the object this is on alive across scene loads.
 */
using UnityEngine;

public class Dont_Destroy : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}
