/*
 * Keeps two camera effects in step with saved on/off flags: the vignette component is enabled or
 * disabled, the motion-blur component added or destroyed. Start finds the main camera, reads both
 * flags from PlayerPrefs (an absent key reads as 0, so both start off) and applies them. Each
 * toggle flips its flag between 0 and 1, saves it and reapplies; a flag holding any other value is
 * ignored by both toggle and apply.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Visuals : MonoBehaviour
{
    public GameObject Main_Camera;
    public int Viginette_Effect;
    public int MotionBlur_Effect;

    // Use this for initialization
    void Start()
    {
        Main_Camera = GameObject.FindWithTag("MainCamera");

        Viginette_Effect = PlayerPrefs.GetInt("Viginette_Effect");
        MotionBlur_Effect = PlayerPrefs.GetInt("MotionBlur_Effect");

        Viginette_Effect_State();
        MotionBlur_Effect_State();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Change_Visuals_Viginette()
    {
        if (Viginette_Effect == 1) {
            Viginette_Effect = 0;
            PlayerPrefs.SetInt("Viginette_Effect", 0);
            Debug.Log("Vig_Off");
            Viginette_Effect_State();
        } else if (Viginette_Effect == 0) {
            Viginette_Effect = 1;
            PlayerPrefs.SetInt("Viginette_Effect", 1);
            Debug.Log("Vig_On");
            Viginette_Effect_State();
        }
    }

    public void Change_Visuals_MotionBlur()
    {
        if (MotionBlur_Effect == 1) {
            MotionBlur_Effect = 0;
            PlayerPrefs.SetInt("MotionBlur_Effect", 0);
            Debug.Log("Vig_Off");
            MotionBlur_Effect_State();
        } else if (MotionBlur_Effect == 0) {
            MotionBlur_Effect = 1;
            PlayerPrefs.SetInt("MotionBlur_Effect", 1);
            Debug.Log("Vig_On");
            MotionBlur_Effect_State();
        }
    }

    public void Viginette_Effect_State()
    {
        if (Viginette_Effect == 0){
            Main_Camera.GetComponent<VignetteAndChromaticAberration>().enabled = false;
            // Writing the flag back means Start also persists 0 when the key was absent.
            PlayerPrefs.SetInt("Viginette_Effect", 0);
        }else if (Viginette_Effect == 1){
            Main_Camera.GetComponent<VignetteAndChromaticAberration>().enabled = true;
            PlayerPrefs.SetInt("Viginette_Effect", 1);
        }
    }

    public void MotionBlur_Effect_State()
    {
        if (MotionBlur_Effect == 0){
            Destroy (Main_Camera.GetComponent<AmplifyMotionEffect>());
        }

        if (MotionBlur_Effect == 1) {
            Main_Camera.AddComponent<AmplifyMotionEffect>();
            Main_Camera.GetComponent<AmplifyMotionEffect>().AutoRegisterObjs = true;
            Main_Camera.GetComponent<AmplifyMotionEffect>().QualitySteps = 3;
            Main_Camera.GetComponent<AmplifyMotionEffect>().QualityLevel = AmplifyMotion.Quality.Mobile;
            // Clears only the Vehicle layer's bit from the mask; if Vehicle were layer 8, 1 << 8 =
            // 256 and ANDing with ~256 drops that bit, leaving others set.
            Main_Camera.GetComponent<AmplifyMotionEffect>().CullingMask = Main_Camera.GetComponent<AmplifyMotionEffect>().CullingMask & ~(1 << LayerMask.NameToLayer("Vehicle")); 
            // Cycling enabled makes Unity run the component's OnDisable and OnEnable handlers, if
            // it defines them, after the new settings are assigned.
            Main_Camera.GetComponent<AmplifyMotionEffect>().enabled = false;
            Main_Camera.GetComponent<AmplifyMotionEffect>().enabled = true;
        }
    }
}
