/*
 * Keeps one car's paint and wheel choice in step with saved preferences, and clears the drift
 * score when the car hits something or is inside a no-drift zone. Start calls Update_Car, which
 * reads the owned state, paint index and wheel index from PlayerPrefs. It resolves them against
 * the Wheels and Car_Colors lists on the object named Game_Manager, rebuilds the four wheel
 * clones, recolors the body material and writes the indexes back. The Shopping_ fields drive a
 * separate preview path, Update_Shop_Wheels and Update_Shop_Color, which changes what is shown
 * without touching the saved indexes. Calling Update_Car again rebuilds the saved look.
 */
using UnityEngine;

public class CarManager : MonoBehaviour {
	
	/// <summary>
	/// Part of every PlayerPrefs key this car reads and writes, so two cars with the same ID share
	/// saved paint, wheels and owned state.
	/// </summary>
	public int Car_ID;
	public int Wheel_ID;
	public int Paint_ID;
	public int Owned_State;
	/// <summary>
	/// Fallbacks used by Update_Car when nothing is saved yet for this Car_ID. The paint and wheel
	/// defaults are written back on the first load, so they apply only until then;
	/// Default_Owned_State is never written here.
	/// </summary>
	public int Default_Owned_State;
	public int Default_Wheel_ID;
	public int Default_Paint_ID;
	/// <summary>
	/// Preview indexes used only by the shop methods; they index the same GameManager lists as
	/// Wheel_ID and Paint_ID and must stay in range of them.
	/// </summary>
	public int Shopping_Wheel_ID;
	public int Shopping_Paint_ID;
	public float Score_Multiplier;
    public int Car_Price;
    public int Car_Type;
    public int Engine_Type;
    public int Turbo_Type;
    public string Car_Info;
    /// <summary>
    /// Changed in place by every color method, so any renderer sharing this material shows the new
    /// paint too.
    /// </summary>
    public Material Car_Body_Material;
    public Texture Car_Body_Main_Texture;
    public Texture[] Car_Body_Textures;
    public AudioClip Select_Car_Sound;

	/// <summary>
	/// Anchors the wheel clones are parented to; each clone is reset to its anchor's local origin,
	/// so the anchor's transform decides where a wheel sits.
	/// </summary>
	public GameObject Wheel_Position_FL;
	public GameObject Wheel_Position_FR;
	public GameObject Wheel_Position_RL;
	public GameObject Wheel_Position_RR;
	public GameObject Current_Wheel_Prefab;
	public GameObject Shop_Wheel_Prefab;

	void Start () {
        Update_Car();
		// Runs after Update_Car so the wheel preview starts from the wheel just loaded from
		// PlayerPrefs rather than from the Inspector value.
		Shopping_Wheel_ID = Wheel_ID;
	}

    void Update()
    {        
    }

    void OnCollisionEnter(Collision collision)
    {
        // Any collision zeroes the current drift score on whichever of the two score components
        // the object named Drift carries. That object must exist and be active, because
        // GameObject.Find returns null otherwise and the GetComponent call would then throw.
        if (GameObject.Find("Drift").GetComponent<Drift_Score>() != null) GameObject.Find("Drift").GetComponent<Drift_Score>().Current_Drift_Score = 0;
        if (GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>() != null) GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>().Current_Drift_Score = 0;

    }

    void OnTriggerEnter(Collider other)
    {
        // Entering a zone tagged No_Drifting_Area zeroes the score at once; OnTriggerStay repeats
        // this every physics step while the car is inside, so no score can build up there.
        if (other.tag == "No_Drifting_Area")
        {
            if (GameObject.Find("Drift").GetComponent<Drift_Score>() != null) GameObject.Find("Drift").GetComponent<Drift_Score>().Current_Drift_Score = 0;
            if (GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>() != null) GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>().Current_Drift_Score = 0;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "No_Drifting_Area")
        {
            if (GameObject.Find("Drift").GetComponent<Drift_Score>() != null) GameObject.Find("Drift").GetComponent<Drift_Score>().Current_Drift_Score = 0;
            if (GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>() != null) GameObject.Find("Drift").GetComponent<Drift_Score_Challenge>().Current_Drift_Score = 0;
        }
    }

    //call to update the car
    public void Update_Car()
    {
        //load current car owned state
        Owned_State = PlayerPrefs.GetInt("Car_ID_" + Car_ID.ToString() + "_Owned_State", Default_Owned_State);

        //load current car colour and wheels
        Paint_ID = PlayerPrefs.GetInt("Car_ID_" + Car_ID.ToString() + "_Paint", Default_Paint_ID);

        // Keys are built from Car_ID: for Car_ID 3 they are Car_ID_3_Owned_State, Car_ID_3_Paint
        // and Car_ID_3_Wheel, each falling back to its Default_ field when nothing is saved.
        Owned_State = PlayerPrefs.GetInt("Car_ID_" + Car_ID.ToString() + "_Owned_State", Default_Owned_State);
        Wheel_ID = PlayerPrefs.GetInt("Car_ID_" + Car_ID.ToString() + "_Wheel", Default_Wheel_ID);

        // Wheel_ID is used directly as an index into GameManager.Wheels, so a saved or default
        // value outside that list throws here before any wheel is rebuilt.
        Current_Wheel_Prefab = GameObject.Find("Game_Manager").GetComponent<GameManager>().Wheels[Wheel_ID];

        // CopyPropertiesFromMaterial overwrites every property including the main texture, so the
        // car's own body texture is put back on the next line; Update_Color and Update_Shop_Color
        // use the same pair of steps.
        Car_Body_Material.CopyPropertiesFromMaterial(GameObject.Find("Game_Manager").GetComponent<GameManager>().Car_Colors[Paint_ID]);
        Car_Body_Material.mainTexture = Car_Body_Main_Texture;

        // Update_Wheels relies on Current_Wheel_Prefab set above.
        Update_Wheels();
        Update_Color();

        // Writing the indexes back stores the defaults on the first run, so later loads read the
        // saved values even if the Default_ fields change.
        PlayerPrefs.SetInt("Car_ID_" + Car_ID.ToString() + "_Paint", Paint_ID);
        PlayerPrefs.SetInt("Car_ID_" + Car_ID.ToString() + "_Wheel", Wheel_ID);
    }

    /// <summary>
    /// Replaces the wheels with clones of Current_Wheel_Prefab. The clones get fixed names so the
    /// next call, or Update_Shop_Wheels, can find and remove them. GameObject.Find searches the
    /// whole scene and returns one active match, so these names must belong only to this car's
    /// wheels.
    /// </summary>
    public void Update_Wheels()
    {
        // Destroy takes effect at the end of the frame, so the old wheels still exist while the
        // new clones are created.
        Destroy(GameObject.Find("Wheel_FL"));
        Destroy(GameObject.Find("Wheel_FR"));
        Destroy(GameObject.Find("Wheel_RL"));
        Destroy(GameObject.Find("Wheel_RR"));

        //front left
        GameObject Clone_FL;
        Clone_FL = Instantiate(Current_Wheel_Prefab);
        Clone_FL.name = "Wheel_FL";
        // Assigning transform.parent keeps the clone's world pose, so the local position, rotation
        // and scale are reset afterwards to seat it exactly on the anchor.
        Clone_FL.transform.parent = Wheel_Position_FL.transform;
        Clone_FL.transform.localPosition = new Vector3(0f, 0f, 0f);
        Clone_FL.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Clone_FL.transform.localScale = new Vector3(1f, 1f, 1f);

        //front right
        GameObject Clone_FR;
        Clone_FR = Instantiate(Current_Wheel_Prefab);
        Clone_FR.name = "Wheel_FR";
        Clone_FR.transform.parent = Wheel_Position_FR.transform;
        Clone_FR.transform.localPosition = new Vector3(0f, 0f, 0f);
        Clone_FR.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Clone_FR.transform.localScale = new Vector3(1f, 1f, 1f);

        //rear left
        GameObject Clone_RL;
        Clone_RL = Instantiate(Current_Wheel_Prefab);
        Clone_RL.name = "Wheel_RL";
        Clone_RL.transform.parent = Wheel_Position_RL.transform;
        Clone_RL.transform.localPosition = new Vector3(0f, 0f, 0f);
        Clone_RL.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Clone_RL.transform.localScale = new Vector3(1f, 1f, 1f);

        //rear right
        GameObject Clone_RR;
        Clone_RR = Instantiate(Current_Wheel_Prefab);
        Clone_RR.name = "Wheel_RR";
        Clone_RR.transform.parent = Wheel_Position_RR.transform;
        Clone_RR.transform.localPosition = new Vector3(0f, 0f, 0f);
        Clone_RR.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Clone_RR.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public void Update_Shop_Wheels()
	{
		// Shopping_Wheel_ID picks the preview prefab, while Wheel_ID, Current_Wheel_Prefab and
		// PlayerPrefs stay unchanged, so Update_Wheels or Update_Car brings the saved wheels back.
		Shop_Wheel_Prefab = GameObject.Find("Game_Manager").GetComponent<GameManager>().Wheels[Shopping_Wheel_ID];

        Destroy(GameObject.Find("Wheel_FL"));
        Destroy(GameObject.Find("Wheel_FR"));
        Destroy(GameObject.Find("Wheel_RL"));
        Destroy(GameObject.Find("Wheel_RR"));
        
        //front left
		GameObject Clone_FL;
		Clone_FL = Instantiate(Shop_Wheel_Prefab);
		Clone_FL.name = "Wheel_FL";
		Clone_FL.transform.parent = Wheel_Position_FL.transform;
		Clone_FL.transform.localPosition = new Vector3 (0f, 0f, 0f);
		Clone_FL.transform.localRotation = Quaternion.Euler (0,0,0);
		Clone_FL.transform.localScale = new Vector3 (1f, 1f, 1f);

		//front right
		GameObject Clone_FR;
		Clone_FR = Instantiate(Shop_Wheel_Prefab);
		Clone_FR.name = "Wheel_FR";
		Clone_FR.transform.parent = Wheel_Position_FR.transform;
		Clone_FR.transform.localPosition = new Vector3 (0f, 0f, 0f);
		Clone_FR.transform.localRotation = Quaternion.Euler (0,0,0);
		Clone_FR.transform.localScale = new Vector3 (1f, 1f, 1f);

		//rear left
		GameObject Clone_RL;
		Clone_RL = Instantiate(Shop_Wheel_Prefab);
		Clone_RL.name = "Wheel_RL";
		Clone_RL.transform.parent = Wheel_Position_RL.transform;
		Clone_RL.transform.localPosition = new Vector3 (0f, 0f, 0f);
		Clone_RL.transform.localRotation = Quaternion.Euler (0,0,0);
		Clone_RL.transform.localScale = new Vector3 (1f, 1f, 1f);

		//rear right
		GameObject Clone_RR;
		Clone_RR = Instantiate(Shop_Wheel_Prefab);
		Clone_RR.name = "Wheel_RR";
		Clone_RR.transform.parent = Wheel_Position_RR.transform;
		Clone_RR.transform.localPosition = new Vector3 (0f, 0f, 0f);
		Clone_RR.transform.localRotation = Quaternion.Euler (0,0,0);
		Clone_RR.transform.localScale = new Vector3 (1f, 1f, 1f);
	}

    /// <summary>
    /// Shows the Shopping_Paint_ID color on the body without changing Paint_ID or saved data; the
    /// material keeps this look until Update_Color or Update_Car runs.
    /// </summary>
    public void Update_Shop_Color()
    {
        Car_Body_Material.CopyPropertiesFromMaterial(GameObject.Find("Game_Manager").GetComponent<GameManager>().Car_Colors[Shopping_Paint_ID]);
        Car_Body_Material.mainTexture = Car_Body_Main_Texture;
    }

	/// <summary>
	/// Reapplies the saved Paint_ID color, which replaces any preview set by Update_Shop_Color.
	/// </summary>
	public void Update_Color()
	{
        Car_Body_Material.CopyPropertiesFromMaterial(GameObject.Find("Game_Manager").GetComponent<GameManager>().Car_Colors[Paint_ID]);
        Car_Body_Material.mainTexture = Car_Body_Main_Texture;
    }
}
