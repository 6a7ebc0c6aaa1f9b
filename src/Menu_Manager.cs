/*
 * Switches the main menu between nine panels and eases the menu camera to a preset pose for each
 * screen. Every To_* method writes Menu_ID and sets all nine panels, leaving exactly one of them
 * active. Update then reads Menu_ID each frame and moves the camera transform toward the target
 * Transform mapped to that ID, so panels switch instantly while the camera follows over several
 * frames. Start asks the GameManager on the object named Game_Manager to spawn the first showroom
 * car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu_Manager : MonoBehaviour {

    /// <summary>
    /// Each To_* method writes all nine of these, so a new panel needs a SetActive line in every
    /// method, or it keeps whatever state it had.
    /// </summary>
    public GameObject Car_Selection_Menu;
    public GameObject Wheel_Selection_Menu;
    public GameObject Paint_Selection_Menu;
    public GameObject Main_Menu_Screen;
    public GameObject Tuning_Section_Menu;
    public GameObject Track_Section_Menu;
    public GameObject Deals_Menu;
    public GameObject Options_Menu;
    public GameObject Challenge_Menu;

    public GameObject Paint_Usual;
    public GameObject Paint_Chrome;
    public GameObject Paint_Matte;
    public GameObject Paint_Special;

    public GameObject Menu_Camera;
    /// <summary>
    /// The transform that Update moves each frame toward the pose chosen by Menu_ID.
    /// </summary>
    public Transform Menu_Camera_Transform; // Smooth Camera Movement
    /// <summary>
    /// Overwritten on every frame where Menu_ID is 0 to 5, so an Inspector value is replaced on the
    /// first such Update.
    /// </summary>
    public Vector3 targetPosition; // Smooth Camera Movement
    public Quaternion targetRotation;// Smooth Camera Movement
    /// <summary>
    /// Multiplied by Time.deltaTime to get the interpolation fraction: 5 at 60 fps gives about
    /// 0.083, so each frame the camera covers about 8% of the remaining gap and slows as it nears
    /// the target. Lerp and Slerp clamp the fraction to 1, so a product of 1 or more snaps straight
    /// to the pose.
    /// </summary>
    public float Smooth_Factor;// Smooth Camera Movement

    /// <summary>
    /// Camera poses by Menu_ID: 0 main menu, 1 car, 2 wheel, 3 paint, 4 tuning, 5 track.
    /// </summary>
    public Transform Target_Car_Selection;
    public Transform Target_Paint_Selection;
    public Transform Target_Wheel_Selection;
    public Transform Target_Main_Menu;
    public Transform Target_Tuning_Section;
    public Transform Target_Track_Section;

    /// <summary>
    /// Only 0 to 5 move the camera; any other value leaves it where it is.
    /// </summary>
    public int Menu_ID = 0;

    void Start()
    {
        // Runs once when the menu loads; GameManager is found by object name here and not kept.
        GameObject.Find("Game_Manager").GetComponent<GameManager>().Main_Menu_1st_Car_Spawn();
    }

    void Update ()
    {
        #region Menu_Cameras_Target_IDs

        #region Main_Menu_Screen_ID

        // Each block uses one fraction for both position and rotation, so the camera closes both
        // gaps at the same rate and settles on the pose as a whole.
        if (Menu_ID == 0)
        {
            // The new Vector3 copies the target's current coordinates, so moving a target
            // Transform at runtime redirects the camera on the next frame.
            targetPosition = new Vector3(Target_Main_Menu.position.x  , Target_Main_Menu.position.y, Target_Main_Menu.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Main_Menu.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #region Car_Selection_Menu_ID

        // The camera starts gliding here as soon as To_Car_Selection_Menu sets ID 1, while the
        // panel switch itself happens in that same call.
        if (Menu_ID == 1)
        {
            targetPosition = new Vector3(Target_Car_Selection.position.x  , Target_Car_Selection.position.y, Target_Car_Selection.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Car_Selection.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #region Wheel_Selection_Menu_ID

        if (Menu_ID == 2)
        {
            targetPosition = new Vector3(Target_Wheel_Selection.position.x  , Target_Wheel_Selection.position.y, Target_Wheel_Selection.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Wheel_Selection.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #region Paint_Selection_Menu_ID

        if (Menu_ID == 3)
        {
            targetPosition = new Vector3(Target_Paint_Selection.position.x  , Target_Paint_Selection.position.y, Target_Paint_Selection.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Paint_Selection.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #region Tuning_Section_Camera_ID

        if (Menu_ID == 4)
        {
            targetPosition = new Vector3(Target_Tuning_Section.position.x  , Target_Tuning_Section.position.y, Target_Tuning_Section.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Tuning_Section.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #region Track_Section_Camera_ID

        if (Menu_ID == 5)
        {
            targetPosition = new Vector3(Target_Track_Section.position.x  , Target_Track_Section.position.y, Target_Track_Section.position.z);
            Menu_Camera_Transform.position = Vector3.Lerp(Menu_Camera_Transform.position, targetPosition, Time.deltaTime * Smooth_Factor);

            Menu_Camera_Transform.rotation = Quaternion.Slerp(Menu_Camera_Transform.rotation, Target_Track_Section.rotation, Time.deltaTime * Smooth_Factor);

        }

        #endregion

        #endregion

	}


    #region Car_and_Wheel_and_Paint_Screen

    /// <summary>
    /// Because each panel method writes all nine flags, the result depends only on the last one
    /// called, not on the order of earlier calls.
    /// </summary>
    public void To_Car_Selection_Menu()
    {
        Menu_ID = 1;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(true);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Wheel_Selection_Menu()
    {
        Menu_ID = 2;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(true);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Paint_Selection_Menu()
    {
        Menu_ID = 3;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(true);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    #endregion

    #region Main_Menu_Screen_Linkages
    

    /// <summary>
    /// This method and the two From_ variants below set identical state, so any of them returns to
    /// the main panel and the main camera pose.
    /// </summary>
    public void To_Main_Menu_Screen()
    {
        Menu_ID = 0;

        Main_Menu_Screen.SetActive(true);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Tuning_Section()
    {
        Menu_ID = 4;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(true);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Main_Menu_Screen_From_Tuning_Shop()
    {
        Menu_ID = 0;

        Main_Menu_Screen.SetActive(true);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Main_Menu_Screen_From_Car_Shop()
    {
        Menu_ID = 0;

        Main_Menu_Screen.SetActive(true);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Track_Section()
    {
        Menu_ID = 5;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(true);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

   /// <summary>
   /// Deals and Options keep Menu_ID 0, so the camera moves to or stays at the main-menu pose while
   /// these panels are shown.
   /// </summary>
   public void To_Deals_Screen()
    {
        Menu_ID = 0;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(true);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(false);
    }

    public void To_Options_Screen()
    {
        Menu_ID = 0;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(true);
        Challenge_Menu.SetActive(false);
    }

    /// <summary>
    /// Menu_ID 5 here sends the camera to the track-section pose while the challenge panel is
    /// shown.
    /// </summary>
    public void To_Challenge_Screen()
    {
        Menu_ID = 5;

        Main_Menu_Screen.SetActive(false);
        Wheel_Selection_Menu.SetActive(false);
        Paint_Selection_Menu.SetActive(false);
        Car_Selection_Menu.SetActive(false);
        Tuning_Section_Menu.SetActive(false);
        Track_Section_Menu.SetActive(false);
        Deals_Menu.SetActive(false);
        Options_Menu.SetActive(false);
        Challenge_Menu.SetActive(true);
    }

    #endregion


    /// <summary>
    /// Application.Quit is ignored when running in the Unity editor.
    /// </summary>
    public void Quit_Game()
    {
        Application.Quit();
    }

  
}
