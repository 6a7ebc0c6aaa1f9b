/*
 * Plays menu sound effects through one shared AudioSource. Each public handler fires its clip once
 * at full volume scale, and PlayOneShot lets clips overlap instead of cutting one another off.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_Manager : MonoBehaviour {

    public AudioClip Install_Wheel_Sound;
    public AudioClip Paint_Sound;
    public AudioClip Click_1_Sound;
    public AudioClip Click_2_Sound;
    public AudioClip Click_3_Sound;

    public AudioSource Menu_Source_1;



	// Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Menu_Source_1 must be assigned, and its own volume still scales these plays.
    /// </summary>
    public void Play_Install_Wheel_Sound()
    {
        Menu_Source_1.PlayOneShot(Install_Wheel_Sound, 1);
    }

    public void Play_Paint_Sound()
    {
        Menu_Source_1.PlayOneShot(Paint_Sound, 1);
    }

    public void Play_Click_1_Sound()
    {
        Menu_Source_1.PlayOneShot(Click_1_Sound, 1);
    }

    public void Play_Click_2_Sound()
    {
        Menu_Source_1.PlayOneShot(Click_2_Sound, 1);
    }

    public void Play_Click_3_Sound()
    {
        Menu_Source_1.PlayOneShot(Click_3_Sound, 1);
    }
}
