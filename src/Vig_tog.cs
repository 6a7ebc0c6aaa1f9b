using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Vig_tog : MonoBehaviour {


public GameObject Camera;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    /// <summary>
    /// Camera must carry VignetteAndChromaticAberration. Disabling it stops the effect but keeps
    /// its settings.
    /// </summary>
    public void On()
    {
        Camera.GetComponent<VignetteAndChromaticAberration>().enabled = true;
    }
    public void Off()
    {
        Camera.GetComponent<VignetteAndChromaticAberration>().enabled = false;
    }
}
