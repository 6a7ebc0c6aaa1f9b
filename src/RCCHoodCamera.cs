using UnityEngine;

/// <summary>
/// Holds no state or logic; both callbacks are empty.
/// </summary>
public class RCCHoodCamera : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
