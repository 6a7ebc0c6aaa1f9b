using UnityEngine;
using UnityEngine.UI;

public class Music_Manager : MonoBehaviour {

    //Audios sources for 2 music players for smooth transitions
    public AudioSource Menu_Music_Source;
    public AudioSource Race_Music_Source;

    //Settings for sound volume

    public float Menu_Music_Source_Volume;
    public float Race_Music_Source_Volume;

    //Tracks for Music Players

    public AudioClip[] Menu_Music_Tracks;
    public AudioClip[] Race_Music_Tracks;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {



    }



    /// <summary>
    /// The slider is found by name on each call. Unity clamps AudioSource volume to the range 0 to
    /// 1.
    /// </summary>
    public void Change_Volume_Menu_Music_Source()
    {
        Menu_Music_Source_Volume = GameObject.Find("Menu_Music_Volume_Slider").GetComponent<Slider>().value;
        Menu_Music_Source.volume = Menu_Music_Source_Volume;
    }

    public void Change_Volume_Race_Music_Source()
    {
        Race_Music_Source_Volume = GameObject.Find("Race_Music_Volume_Slider").GetComponent<Slider>().value;
        Race_Music_Source.volume = Race_Music_Source_Volume;
    }
    public void Apply_Sound_Settings()
    {
        // Saves the fields, which only follow the sliders after a Change_Volume call; otherwise
        // the inspector values are stored.
        PlayerPrefs.SetFloat("Menu_Music_Volume", Menu_Music_Source_Volume);
        PlayerPrefs.SetFloat("Race_Music_Volume", Race_Music_Source_Volume);
    }

}
