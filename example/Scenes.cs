// The host's part: the game's prefabs and its scenes in build order, built in code as the engine's
// scene files would hold them. Art is a blank placeholder: textures, clips and materials are plain
// named objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds the game in code for the console player. Start makes the prefabs and registers every
/// scene builder, and each builder below runs when Engine loads its scene, making a fresh set of
/// root objects and wiring the scripts' public fields as a scene file would. The prefab arrays and
/// paints are made once in Start, and the builders hand those same objects to the managers.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Prefabs shared by every later load. Cars and Garage_Cars hold one car per id 0 to 18 at the
    /// same index, and Wheels holds five wheel prefabs.
    /// </summary>
    static GameObject[] Cars, Garage_Cars, Wheels;
    /// <summary>
    /// Sixty-two paint materials, handed to GameManager.Car_Colors in Loading.
    /// </summary>
    static Material[] Paints;

    // Starts the game afresh: prefabs, the scenes in build order, then build index 0.
    public static void Start()
    {
        // Reset empties the scene list first. AddScene only appends, so without it a second Start
        // would register every scene again after the old ones.
        Engine.Reset();
        // The cars get their scripts before Prefab marks them as assets. Inside Build the new
        // scripts wait in the awake queue, Prefab then drops them, and the end of Build skips
        // asset objects, so no prefab script runs Awake. Outside Build, each AddComponent on the
        // active car would wake its script at once.
        Engine.Build(() =>
        {
            Cars = Enumerable.Range(0, 19).Select(i => Engine.Prefab(Car(i, false))).ToArray();
            Garage_Cars = Enumerable.Range(0, 19).Select(i => Engine.Prefab(Car(i, true))).ToArray();
            Wheels = Enumerable.Range(0, 5).Select(i => Engine.Prefab(new GameObject("Wheel_" + i))).ToArray();
        });
        // Red rises and green falls across indices 0 to 61, while blue steps in sixths and repeats
        // every 7. For example, i = 0 gives (0, 1, 0), i = 7 gives about (0.11, 0.89, 0) and i =
        // 61 gives (1, 0, 5/6); alpha is always 1.
        Paints = Enumerable.Range(0, 62).Select(i => new Material("Paint_" + i) { color = new Color(i / 61f, 1 - i / 61f, i % 7 / 6f, 1) }).ToArray();
        // These lines set the build order: loading is 0, main_menu 1, Track_ID0 to Track_ID2 are 2
        // to 4, Challenge_ID1 5, Garage 6, Showroom 7 and Spawn_Test 8. The load command finds a
        // scene by these names.
        Engine.AddScene("loading", Loading);
        Engine.AddScene("main_menu", Main_Menu);
        // The three tracks share one builder, Race(false), so they hold the same objects and
        // differ only by name and index.
        for (int i = 0; i < 3; i++) Engine.AddScene("Track_ID" + i, () => Race(false));
        Engine.AddScene("Challenge_ID1", () => Race(true));
        Engine.AddScene("Garage", Garage);
        Engine.AddScene("Showroom", Showroom);
        Engine.AddScene("Spawn_Test", Spawn_Test);
        // Load only records the index. EndFrame does the load, destroying the unkept root objects
        // and running the loading builder.
        Engine.Load(0);
        Engine.EndFrame();
    }

    /// <summary>
    /// Makes one car hierarchy for a prefab. CarManager and Vehicle_Info share the id and the body
    /// material, and the garage variant adds Car_Garage_Steering.
    /// </summary>
    static GameObject Car(int id, bool garage)
    {
        GameObject car = new GameObject("Car_" + id) { tag = "Player", layer = LayerMask.NameToLayer("Vehicle") };
        Material body = new Material("Car_" + id + "_Body");
        CarManager manager = car.AddComponent<CarManager>();
        manager.Car_ID = id;
        // Price and multiplier grow with the id: id 0 costs 5000 with multiplier 1, and id 18
        // costs 95000 with multiplier 2.8.
        manager.Car_Price = 5000 * (id + 1);
        manager.Score_Multiplier = 1 + id / 10f;
        // Owned state is 1 for id 14 only, 2 for ids 15, 16 and 17, and 0 for all others.
        manager.Default_Owned_State = id == 14 ? 1 : id >= 15 && id <= 17 ? 2 : 0;
        // The same body material also goes to Car_Color below. Instantiate maps only references
        // that point inside the copied hierarchy, so every clone of this car keeps pointing at
        // this one material.
        manager.Car_Body_Material = body;
        manager.Car_Body_Main_Texture = new Texture("Car_" + id + "_Main_Texture");
        manager.Select_Car_Sound = new AudioClip("Car_" + id + "_Select_Sound");
        // The wheel positions are children of the car, so a clone's CarManager gets the clone's
        // own positions, not the prefab's.
        manager.Wheel_Position_FL = Child("Wheel_Position_FL", car);
        manager.Wheel_Position_FR = Child("Wheel_Position_FR", car);
        manager.Wheel_Position_RL = Child("Wheel_Position_RL", car);
        manager.Wheel_Position_RR = Child("Wheel_Position_RR", car);
        car.AddComponent<RCC_CarControllerV3>();
        Vehicle_Info info = car.AddComponent<Vehicle_Info>();
        info.Car_ID = id;
        info.Car_Color = body;
        info.Car_Dirt = new Material("Car_" + id + "_Dirt");
        info.Liveries = Enumerable.Range(0, 3).Select(i => new Texture("Car_" + id + "_Livery_" + i)).ToArray();
        info.Body_Tuneable = Child("Body_Tuneable", car);
        // Adds three children tagged Bodykit under Body_Tuneable.
        for (int i = 0; i < 3; i++) Child("Bodykit_" + i, info.Body_Tuneable).tag = "Bodykit";
        info.Mileage_Display = Label("Mileage", car);
        if (garage) car.AddComponent<Car_Garage_Steering>();
        return car;
    }

    /// <summary>
    /// Makes a named object under parent, or a root object when parent is null, and sets the active
    /// flag after it is made. Root objects are the ones a scene load destroys.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent == null ? null : parent.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each component gets its own new, active object named after it; pass a parent to nest it.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Child(name, parent).AddComponent<T>();
    }

    static Text Label(string name, GameObject parent) { return Add<Text>(name, parent); }

    /// <summary>
    /// Makes a root object at a world position, turned by yaw degrees about the vertical axis with
    /// no pitch or roll.
    /// </summary>
    static GameObject Placed(string name, float x, float y, float z, float yaw = 0)
    {
        GameObject g = Child(name, null);
        g.transform.position = new Vector3(x, y, z);
        g.transform.rotation = Quaternion.Euler(0, yaw, 0);
        return g;
    }

    /// <summary>
    /// Clips are numbered from 1: Clips("Menu_Music", 2) gives Menu_Music_1 and Menu_Music_2.
    /// </summary>
    static AudioClip[] Clips(string name, int count) { return Enumerable.Range(1, count).Select(i => new AudioClip(name + "_" + i)).ToArray(); }

    /// <summary>
    /// Builds build index 0, the first scene loaded: the game-wide managers and the prefab and
    /// paint arrays they receive.
    /// </summary>
    static void Loading()
    {
        GameManager game = Add<GameManager>("Game_Manager");
        game.Default_Player_Money = 20000;
        game.Cars = Cars;
        game.Wheels = Wheels;
        game.Car_Colors = Paints;
        // Ads sits on the GameManager's own object because its reward callback finds GameManager
        // with GetComponent on that object.
        game.gameObject.AddComponent<Ads>().Rewarded_Ad_Money = 500;
        Add<Loading_The_Game>("Loading_The_Game").gameObject.AddComponent<Login>();
        Music_Manager music = Add<Music_Manager>("Music_Manager");
        // Two separate sources sit on one object, one for menu tracks and one for race tracks,
        // both at full volume.
        music.Menu_Music_Source = music.gameObject.AddComponent<AudioSource>();
        music.Race_Music_Source = music.gameObject.AddComponent<AudioSource>();
        music.Menu_Music_Source_Volume = 1;
        music.Race_Music_Source_Volume = 1;
        music.Menu_Music_Tracks = Clips("Menu_Music", 2);
        music.Race_Music_Tracks = Clips("Race_Music", 2);
        music.gameObject.AddComponent<Dont_Destroy>();
    }

    static void Main_Menu()
    {
        // The camera starts at (0, 2, -8) with no yaw, the same point as Target_Main_Menu below.
        GameObject camera = Placed("Menu_Camera", 0, 2, -8);
        camera.tag = "MainCamera";
        camera.AddComponent<VignetteAndChromaticAberration>().enabled = false;

        Menu_Manager menu = Add<Menu_Manager>("Menu_Manager");
        GameObject m = menu.gameObject;
        // Only Main_Menu_Screen starts active. The other menus are inactive, and the four paint
        // groups stay hidden inside the inactive paint menu even though each is active itself.
        menu.Main_Menu_Screen = Child("Main_Menu_Screen", m);
        menu.Car_Selection_Menu = Child("Car_Selection_Menu", m, false);
        menu.Wheel_Selection_Menu = Child("Wheel_Selection_Menu", m, false);
        menu.Paint_Selection_Menu = Child("Paint_Selection_Menu", m, false);
        menu.Tuning_Section_Menu = Child("Tuning_Section_Menu", m, false);
        menu.Track_Section_Menu = Child("Track_Section_Menu", m, false);
        menu.Deals_Menu = Child("Deals_Menu", m, false);
        menu.Options_Menu = Child("Options_Menu", m, false);
        menu.Challenge_Menu = Child("Challenge_Menu", m, false);
        menu.Paint_Usual = Child("Paint_Usual", menu.Paint_Selection_Menu);
        menu.Paint_Chrome = Child("Paint_Chrome", menu.Paint_Selection_Menu);
        menu.Paint_Matte = Child("Paint_Matte", menu.Paint_Selection_Menu);
        menu.Paint_Special = Child("Paint_Special", menu.Paint_Selection_Menu);
        menu.Menu_Camera = camera;
        menu.Menu_Camera_Transform = camera.transform;
        menu.Smooth_Factor = 2;
        menu.Target_Main_Menu = Placed("Target_Main_Menu", 0, 2, -8).transform;
        // Each camera target is a root object. The car selection target sits at (4, 1.5, -6)
        // turned -30 degrees, and the track target sits high and far back at (0, 10, -20).
        menu.Target_Car_Selection = Placed("Target_Car_Selection", 4, 1.5f, -6, -30).transform;
        menu.Target_Wheel_Selection = Placed("Target_Wheel_Selection", 3, 0.5f, -2, -60).transform;
        menu.Target_Paint_Selection = Placed("Target_Paint_Selection", -4, 1.5f, -6, 30).transform;
        menu.Target_Tuning_Section = Placed("Target_Tuning_Section", -3, 3, -4, 45).transform;
        menu.Target_Track_Section = Placed("Target_Track_Section", 0, 10, -20).transform;

        Menu_Buttons buttons = Add<Menu_Buttons>("Menu_Buttons");
        GameObject b = buttons.gameObject;
        // Buy_Car_B and Select_Car_B keep the object that holds the Button, not the Button itself.
        buttons.Buy_Car_B = Child("Buy_Car_B", b).AddComponent<Button>().gameObject;
        buttons.Select_Car_B = Child("Select_Car_B", b).AddComponent<Button>().gameObject;
        buttons.Player_Money = Label("Player_Money", b);
        buttons.Car_Cost = Label("Car_Cost", b);
        buttons.Car_Multiplier_Text = Label("Car_Multiplier_Text", b);
        buttons.F1_Button = Child("F1_Button", b);
        buttons.AE86_Button = Child("AE86_Button", b);
        buttons.AE86R_Button = Child("AE86R_Button", b);
        buttons.Fadeout_Image = Child("Fadeout_Image", b, false);

        // Makes an empty root named Car_Spawn_Position; Race, Garage and Showroom each make one
        // under the same name.
        Child("Car_Spawn_Position", null);
        Add<AudioSource>("Select_Car_Sound");

        Color_Buttons colors = Add<Color_Buttons>("Color_Buttons");
        colors.Color_Price_Text = Label("Color_Price_Text", colors.gameObject);
        colors.Menu_Source = colors.gameObject.AddComponent<AudioSource>();
        colors.Paint_Select = new AudioClip("Paint_Select");
        colors.Paint_Buy = new AudioClip("Paint_Buy");

        Wheel_Buttons wheels = Add<Wheel_Buttons>("Wheel_Buttons");
        wheels.Wheel_Price_Text = Label("Wheel_Price_Text", wheels.gameObject);
        wheels.Wheel_Buy_Button = Child("Wheel_Buy_Button", wheels.gameObject);

        Tracks tracks = Add<Tracks>("Tracks");
        tracks.Track_1 = Child("Track_1", tracks.gameObject);
        tracks.Track_2 = Child("Track_2", tracks.gameObject);
        tracks.Track_3 = Child("Track_3", tracks.gameObject);
        // Track 1's blocker starts inactive while the blockers for tracks 2 and 3 stay active.
        // Only tracks 2 and 3 carry prices, 10000 and 30000.
        tracks.Track_1_Blocker = Child("Track_1_Blocker", tracks.Track_1, false);
        tracks.Track_2_Blocker = Child("Track_2_Blocker", tracks.Track_2);
        tracks.Track_3_Blocker = Child("Track_3_Blocker", tracks.Track_3);
        tracks.Track_2_Price = 10000;
        tracks.Track_3_Price = 30000;

        Challenge_Manager challenges = Add<Challenge_Manager>("Challenge_Manager");
        // Challenges 1 to 14 are filled by reflection, so Challenge_Manager must have public
        // fields named Challenge_N_Locked and Challenge_N_Complete for each N. A missing field
        // makes GetField return null and SetValue throw. Only challenge 1 starts with its Locked
        // marker inactive, and no Complete marker starts active.
        for (int i = 1; i <= 14; i++)
        {
            GameObject challenge = Child("Challenge_" + i, challenges.gameObject);
            typeof(Challenge_Manager).GetField("Challenge_" + i + "_Locked").SetValue(challenges, Child("Challenge_" + i + "_Locked", challenge, i > 1));
            typeof(Challenge_Manager).GetField("Challenge_" + i + "_Complete").SetValue(challenges, Child("Challenge_" + i + "_Complete", challenge, false));
        }

        Add<Visuals>("Visuals");
        // Both volume sliders start at 1, matching the music volumes set in Loading.
        Add<Slider>("Menu_Music_Volume_Slider").value = 1;
        Add<Slider>("Race_Music_Volume_Slider").value = 1;

        Sound_Manager sounds = Add<Sound_Manager>("Sound_Manager");
        sounds.Install_Wheel_Sound = new AudioClip("Install_Wheel_Sound");
        sounds.Paint_Sound = new AudioClip("Paint_Sound");
        sounds.Click_1_Sound = new AudioClip("Click_1_Sound");
        sounds.Click_2_Sound = new AudioClip("Click_2_Sound");
        sounds.Click_3_Sound = new AudioClip("Click_3_Sound");
        sounds.Menu_Source_1 = sounds.gameObject.AddComponent<AudioSource>();

        Add<IAPManager>("IAPManager");
        // Nothing in the scripts makes MyIAPManager, a plain class; the scene does, so its product registers.
        new MyIAPManager();

        // Car_Tuner_Color shares the Car_Tuner object, and its main colour is set to 200, 30, 60,
        // 255.
        Car_Tuner_Color paint = Add<Car_Tuner>("Car_Tuner").gameObject.AddComponent<Car_Tuner_Color>();
        paint.Main_color_R = 200;
        paint.Main_color_G = 30;
        paint.Main_color_B = 60;
        paint.Main_color_A = 255;

        // Of the three faders, only Fader_In starts active. Each fader is a root object of its
        // own, not a child of its script's object.
        Add<Fade_Out>("Fade_Out").Fader_Out = Child("Fader_Out", null, false);
        Add<Fade_In>("Fade_In").Fader_In = Child("Fader_In", null);
        Add<Fade_Shop>("Fade_Shop").Fader_Car_Selection = Child("Fader_Car_Selection", null, false);
    }

    /// <summary>
    /// One builder serves every race scene. The tracks pass false and get Drift_Score; the
    /// challenge passes true and gets Drift_Score_Challenge for challenge 1 plus Level_Challenge.
    /// Both variants hang their score labels under the Drift object.
    /// </summary>
    static void Race(bool challenge)
    {
        Level_Manager level = Add<Level_Manager>("Level_Manager");
        GameObject l = level.gameObject;
        // Pause_Menu starts hidden, and the driving buttons sit under Car_Controls inside the
        // active Race_UI.
        level.Pause_Menu = Child("Pause_Menu", l, false);
        level.Race_UI = Child("Race_UI", l);
        level.Car_Controls = Child("Car_Controls", level.Race_UI);
        level.Pause_Button = Child("Pause_Button", level.Race_UI);
        level.View_Button = Child("View_Button", level.Race_UI);
        level.Gas_Button = Child("Gas_Button", level.Car_Controls);
        level.Brake_Button = Child("Brake_Button", level.Car_Controls);
        level.Right_Button = Child("Right_Button", level.Car_Controls);
        level.Left_Button = Child("Left_Button", level.Car_Controls);
        level.Handbrake_Button = Child("Handbrake_Button", level.Car_Controls);
        level.Lights_State = 1;

        // The spawn point is at (30, 0, 60); Race_Camera below is 3 units above it and 8 behind
        // along z.
        Placed("Car_Spawn_Position", 30, 0, 60);

        GameObject drift = Child("Drift", null);
        if (challenge)
        {
            Drift_Score_Challenge score = drift.AddComponent<Drift_Score_Challenge>();
            score.Challenge_Number = 1;
            score.Challenge_Score = 100;
            score.Challenge_Time = 30;
            score.Overall_Score_Text = Label("Overall_Score_Text", drift);
            score.Current_Drift_Score_Text = Label("Current_Drift_Score_Text", drift);
            score.Score_Multiplier_Text = Label("Score_Multiplier_Text", drift);
            score.Challenge_Time_Text = Label("Challenge_Time_Text", drift);
            Add<Level_Challenge>("Level_Challenge");
        }
        else
        {
            Drift_Score score = drift.AddComponent<Drift_Score>();
            score.Credits_Earned_Text = Label("Credits_Earned_Text", drift);
            score.Overall_Score_Text = Label("Overall_Score_Text", drift);
            score.Current_Drift_Score_Text = Label("Current_Drift_Score_Text", drift);
            score.Score_Multiplier_Text = Label("Score_Multiplier_Text", drift);
        }

        GameObject camera = Placed("Race_Camera", 30, 3, 52);
        camera.tag = "MainCamera";
        // Camera_Angle_Script and Vig_tog are given the camera's own object. The vignette here
        // starts enabled, unlike the menu's.
        camera.AddComponent<Camera_Angle_Script>().Main_Camera = camera;
        camera.AddComponent<VignetteAndChromaticAberration>();
        camera.AddComponent<Vig_tog>().Camera = camera;
        level.Race_Camera = camera;
        level.SceneAudio = camera.AddComponent<AudioListener>();

        Player_Game_Manager player = Add<Player_Game_Manager>("Player_Game_Manager");
        player.Score_Sound = player.gameObject.AddComponent<AudioSource>();
        player.Drift_Score_Text = Label("Drift_Score_Text", player.gameObject);
        player.Current_Drift_Angle = Label("Current_Drift_Angle", player.gameObject);
        player.Mileage_Text = Label("Mileage_Text", player.gameObject);

        Add<Car_Flames>("Car_Flames").Car_Flame_RPM_Point = 6000;
        Placed("Points_Sound", 0, 5, 50).AddComponent<AudioSource>();
        Placed("Plane_Flare", 50, 5, 50).AddComponent<Plane_Flare>();
        Add<RCCResetScene>("RCCResetScene");
        Add<Premium_Manager>("Premium_Manager");
        // The collider and the No_Drifting_Area tag are on the same object at (80, 0, 80).
        Placed("No_Drifting_Area", 80, 0, 80).AddComponent<BoxCollider>().gameObject.tag = "No_Drifting_Area";

        // Makes a 4 by 4 alphamap with two layers that sum to 1 at every cell. Layer 0 is (x + 4z)
        // / 15, rising from 0 at (0, 0) to 1 at (3, 3), and layer 1 is the rest; at z = 1, x = 2
        // the pair is 0.4 and 0.6.
        TerrainData ground = new TerrainData { name = "Terrain_Data", size = new Vector3(100, 20, 100), alphamaps = new float[4, 4, 2] };
        for (int z = 0; z < 4; z++)
            for (int x = 0; x < 4; x++)
            {
                ground.alphamaps[z, x, 0] = (x + 4 * z) / 15f;
                ground.alphamaps[z, x, 1] = 1 - (x + 4 * z) / 15f;
            }
        Add<Terrain>("Terrain").terrainData = ground;

        RCC_AIWaypointsContainer waypoints = Add<RCC_AIWaypointsContainer>("Waypoints");
        // Waypoints are made as root objects at fixed points and then moved under the container,
        // in list order 1, 2, 3.
        waypoints.waypoints = new List<Transform> { Waypoint("Waypoint_1", 10, 0, 10), Waypoint("Waypoint_2", 50, 0, 40), Waypoint("Waypoint_3", 90, 0, 10) };
        foreach (Transform w in waypoints.waypoints) w.parent = waypoints.transform;

        RCC_AIBrakeZonesContainer zones = Add<RCC_AIBrakeZonesContainer>("Brake_Zones");
        for (int i = 1; i <= 2; i++)
        {
            // Zone i sits at x = 40i, turned 90 degrees, and its box grows with i. Zone 1 is 10 by
            // 2 by 20 at x = 40, and zone 2 is 10 by 2 by 40 at x = 80.
            GameObject zone = Placed("Brake_Zone_" + i, 40 * i, 0, 30, 90);
            zone.transform.parent = zones.transform;
            zone.AddComponent<BoxCollider>().size = new Vector3(10, 2, 20 * i);
            zone.AddComponent<RCC_AIBrakeZone>();
            zones.brakeZones.Add(zone.transform);
        }
    }

    static Transform Waypoint(string name, float x, float y, float z) { return Placed(name, x, y, z).transform; }

    /// <summary>
    /// Builds the car shop. Car_Buy_Manager gets both prefab arrays, so a garage car and the race
    /// car with the same id share an index.
    /// </summary>
    static void Garage()
    {
        Car_Buy_Manager shop = Add<Car_Buy_Manager>("Car_Buy_Manager");
        GameObject s = shop.gameObject;
        // The buy button is stored twice, as its Button and as its object, and carries a
        // Buy_Car_Label text.
        shop.Buy_Car_Button = Add<Button>("Buy_Car_Button", s);
        Label("Buy_Car_Label", shop.Buy_Car_Button.gameObject);
        shop.Buy_Car_Button_Object = shop.Buy_Car_Button.gameObject;
        shop.Select_Car_Button = Add<Button>("Select_Car_Button", s);
        shop.Car_Cost_Text = Label("Car_Cost_Text", s);
        shop.Shown_Car_ID_Text = Label("Shown_Car_ID_Text", s);
        shop.Selected_Car_ID_Text = Label("Selected_Car_ID_Text", s);
        shop.Garage_Cars = Garage_Cars;
        shop.Race_Cars = Cars;
        Child("Car_Spawn_Position", null);

        // The balance display: nothing in this scene changes the balance while it shows.
        Add<Money_Manager>("Money_Manager").Player_Money = 20000;
        Label("Current_Money_Text", null);

        Car_Wheels_Tuning tuning = Add<Car_Wheels_Tuning>("Car_Wheels_Tuning");
        tuning.Wheel_models = Wheels;
        // Wheel_1 is the second wheel prefab, index 1 of Wheels.
        tuning.Wheel_1 = Wheels[1];
        // The four mounts sit 0.3 up at x = ±1 and z = ±1.4, and the right-hand ones are turned
        // 180 degrees.
        tuning.Wheel_Position_FL = Mount("Wheel_Position_FL", tuning, -1, 1, 0);
        tuning.Wheel_Position_FR = Mount("Wheel_Position_FR", tuning, 1, 1, 180);
        tuning.Wheel_Position_RL = Mount("Wheel_Position_RL", tuning, -1, -1, 0);
        tuning.Wheel_Position_RR = Mount("Wheel_Position_RR", tuning, 1, -1, 180);
    }

    /// <summary>
    /// Places a wheel mount as a root object with z scaled by 1.4, then moves it under the tuning
    /// object.
    /// </summary>
    static Transform Mount(string name, Car_Wheels_Tuning tuning, float x, float z, float yaw)
    {
        GameObject mount = Placed(name, x, 0.3f, z * 1.4f, yaw);
        mount.transform.parent = tuning.transform;
        return mount.transform;
    }

    /// <summary>
    /// Showroom holds only Main_Menu_Controller and an empty Car_Spawn_Position root.
    /// </summary>
    static void Showroom()
    {
        Add<Main_Menu_Controller>("Main_Menu_Controller");
        Child("Car_Spawn_Position", null);
    }

    static void Spawn_Test()
    {
        M_Test_Sp test = Add<M_Test_Sp>("M_Test_Sp");
        // Fields Car_1 to Car_8 are set by reflection from Cars shifted by one, so Car_1 gets
        // Car_0's prefab and Car_8 gets Car_7's. M_Test_Sp must have all eight public fields.
        for (int i = 1; i <= 8; i++) typeof(M_Test_Sp).GetField("Car_" + i).SetValue(test, Cars[i - 1]);
        test.Spawn_Position = Placed("Spawn_Position", 0, 0, 5);
    }
}
