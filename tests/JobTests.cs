/*
 * Drives the game's scripts through their scenes, one test per job, each starting from the base
 * class's fresh start at build index 0 with empty prefs. Each test opens a scene, calls the same
 * public methods the UI buttons call or sets car-controller fields directly, and advances
 * simulated time with Wait. It then reads the result back from live objects, saved PlayerPrefs
 * keys, displayed texts and the captured console output. Several expectations rest on the starting
 * state: a balance of 20000 credits, with car 14 selected and owned. Timed behaviour is checked
 * with two waits, one just short of the delay and one just past it.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using Xunit;

// One test for each job of the scripts, through the player's scenes.
public class JobTests : Play
{
    [Fact]
    public void Job01_Start_LoadingScreenOpensMainMenuAfter11Seconds_KeepingManagers()
    {
        // Before any frame runs, the game is on build index 0 with its loading screen shown.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.True(Shown("Loading_The_Game"));
        // The loading scene is still active at 10.9 seconds and gone by 11.1, which places its
        // delay at 11 seconds.
        Wait(10.9f);
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
        Wait(0.2f);
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.False(Shown("Loading_The_Game"));
        // Both managers are still found after the loading scene has been replaced, so they survive
        // the switch to main_menu.
        Assert.True(Shown("Game_Manager") && Shown("Music_Manager"));
    }

    [Fact]
    public void Job02_SignInAtStart_ActivatesPlatformAndAsksLocalUser()
    {
        // One frame is enough for sign-in to run, and the printed answer reports that no user is
        // signed in.
        Wait(0.02f);
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
        Assert.True(PlayGamesPlatform.DebugLogEnabled);
        Assert.Contains("not signed in", Printed);
    }

    [Fact]
    public void Job03_MenuScreens_ShowOnePanel_GlideCamera_Quit()
    {
        Open("main_menu");
        Menu_Manager menu = Get<Menu_Manager>("Menu_Manager");
        menu.To_Track_Section();
        menu.To_Paint_Selection_Menu();
        // Lists the names of the menu's active children. After two switches only the paint menu is
        // left on, so each switch hides every panel it does not show.
        Assert.Equal(new[] { "Paint_Selection_Menu" }, Enumerable.Range(0, menu.transform.childCount).Select(menu.transform.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.gameObject.name));
        menu.To_Wheel_Selection_Menu();
        // Five seconds let the camera finish its glide. Positions are compared through ToString,
        // which rounds the components, so a tiny float difference still passes.
        Wait(5);
        Assert.Equal(menu.Target_Wheel_Selection.position.ToString(), menu.Menu_Camera.transform.position.ToString());
        Assert.Equal(300, menu.Menu_Camera.transform.rotation.eulerAngles.y, 1);
        menu.Quit_Game();
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void Job04_Showroom_SpawnsSelectedCar_SwapsShownCar_ShowsPrice()
    {
        Open("main_menu");
        // At start the showroom holds the selected car 14, which is owned, so the price line reads
        // Owned.
        Assert.Equal("Car_14(Clone)", Find("Player").name);
        Assert.Equal("Owned", Text("Car_Cost"));
        Get<Menu_Buttons>("Menu_Buttons").Show_Car_ID3();
        // The swap is delayed: after 0.2 seconds the old car is still shown, and by 0.4 the new
        // one is.
        Wait(0.2f);
        Assert.Equal("Car_14(Clone)", Find("Player").name);
        Wait(0.2f);
        Assert.Equal("Car_3(Clone)", Find("Player").name);
        // Car 3 costs 20000, exactly the starting balance, so the buy button shows and the select
        // button does not.
        Assert.Equal("Car Price: 20000 Cr.", Text("Car_Cost"));
        Assert.Equal("multiplier   X  1.3", Text("Car_Multiplier_Text"));
        Assert.Equal("Your  Balance: 20000 Cr.", Text("Player_Money"));
        Assert.True(Shown("Buy_Car_B") && !Shown("Select_Car_B") && !Shown("F1_Button"));
        // Ownership is read again while the menu runs. Saving car 15 as owned makes its button
        // appear within one frame, while the other button stays hidden.
        PlayerPrefs.SetInt("Car_ID_15_Owned_State", 1);
        Wait(0.02f);
        Assert.True(Shown("F1_Button") && !Shown("AE86_Button"));
    }

    [Fact]
    public void Job05_BuyACar_TakesThePriceAndMarksItOwned()
    {
        Open("main_menu");
        Get<Menu_Buttons>("Menu_Buttons").Show_Car_ID2();
        Wait(0.4f);
        // Click calls the method the way a UI button does, so an exception would be printed rather
        // than thrown; the last check searches the output for one.
        Click("Menu_Buttons", "Buy_Car_Button");
        Wait(0.02f);
        // The price of car 2 brings 20000 down to 5000, and both the in-memory balance and the
        // saved balance hold the new value.
        Assert.Equal(5000, Game.Player_Money);
        Assert.Equal(5000, PlayerPrefs.GetInt("Player_Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car_ID_2_Owned_State"));
        Assert.Equal("Owned", Text("Car_Cost"));
        Assert.DoesNotContain("Exception", Printed);
    }

    [Fact]
    public void Job06_SelectACar_SavesItAndComesBackToIt()
    {
        Open("main_menu");
        Menu_Buttons buttons = Get<Menu_Buttons>("Menu_Buttons");
        buttons.Show_Car_ID2();
        Wait(0.4f);
        // Selecting saves the shown car's id and plays that car's own select sound.
        buttons.Select_Car_Button();
        Assert.Equal(2, PlayerPrefs.GetInt("Selected_Car_ID"));
        Assert.Contains("Select_Car_Sound plays Car_2_Select_Sound", Printed);
        buttons.Show_Car_ID5();
        Wait(0.4f);
        // Leaving while the unowned car 5 is shown brings back the saved car 2, not the car that
        // was on display.
        buttons.Exit_With_Not_Your_Car();
        Wait(0.02f);
        Assert.Equal("Car_2(Clone)", Find("Player").name);
    }

    [Fact]
    public void Job07_PaintShop_PreviewBuyAndExit()
    {
        Open("main_menu");
        Color_Buttons paint = Get<Color_Buttons>("Color_Buttons");
        Material body = Get<CarManager>("Player").Car_Body_Material;
        paint.Button_Color_ID30();
        // A preview paints the body at once but saves nothing, and leaving restores paint 0, the
        // car's starting paint.
        Assert.Equal(Game.Car_Colors[30].color, body.color);
        paint.Exit_Without_Buying();
        Assert.Equal(Game.Car_Colors[0].color, body.color);
        paint.Button_Color_ID50();
        // Paint 50 costs 5000, so 20000 becomes 15000. The paint is saved under a per-car key,
        // Car_ID_14_Paint.
        paint.Purchase_Color();
        Wait(0.02f);
        Assert.Equal(Game.Car_Colors[50].color, body.color);
        Assert.Equal(50, PlayerPrefs.GetInt("Car_ID_14_Paint"));
        Assert.Equal(15000, PlayerPrefs.GetInt("Player_Money"));
        Assert.Equal("5000 Cr.", Text("Color_Price_Text"));
        // The balance is set one credit below the 5000 price. The purchase is refused, so the
        // saved paint, the saved balance and the in-memory 4999 all stay as they were.
        Game.Player_Money = 4999;
        paint.Button_Color_ID60();
        paint.Purchase_Color();
        Assert.Equal(50, PlayerPrefs.GetInt("Car_ID_14_Paint"));
        Assert.Equal(15000, PlayerPrefs.GetInt("Player_Money"));
        Assert.Equal(4999, Game.Player_Money);
    }

    [Fact]
    public void Job08_WheelShop_PreviewAfterDelay_BuyAndExit()
    {
        Open("main_menu");
        Wheel_Buttons wheels = Get<Wheel_Buttons>("Wheel_Buttons");
        CarManager car = Get<CarManager>("Player");
        wheels.Button_Wheel_ID4();
        // The preview is delayed: at 0.2 seconds the car still reports wheel 0, and by 0.4 it
        // holds wheel prefab 4.
        Wait(0.2f);
        Assert.Equal(0, car.Shopping_Wheel_ID);
        Wait(0.2f);
        Assert.Same(Game.Wheels[4], car.Shop_Wheel_Prefab);
        Assert.True(Shown("Wheel_Buy_Button"));
        Assert.Equal("5000 Cr.", Text("Wheel_Price_Text"));
        // Leaving without buying keeps the fitted wheel 0. Buying afterwards still fits the
        // previewed wheel 4 and takes its 5000.
        wheels.Exit_Without_Buying();
        Assert.Same(Game.Wheels[0], car.Current_Wheel_Prefab);
        wheels.Purchase_Wheels();
        Wait(0.02f);
        Assert.Same(Game.Wheels[4], car.Current_Wheel_Prefab);
        Assert.Equal(4, PlayerPrefs.GetInt("Car_ID_14_Wheel"));
        Assert.Equal(15000, Game.Player_Money);
        Assert.False(Shown("Wheel_Buy_Button"));
        // Exactly four wheel objects remain, so the old set is removed when the new one is fitted.
        Assert.Equal(4, Engine.Live().Count(g => new[] { "Wheel_FL", "Wheel_FR", "Wheel_RL", "Wheel_RR" }.Contains(g.name)));
        // 2999 is below the price of wheel 1, so neither the fitted wheel nor the balance changes.
        Game.Player_Money = 2999;
        wheels.Button_Wheel_ID1();
        Wait(0.4f);
        wheels.Purchase_Wheels();
        Assert.Equal(4, PlayerPrefs.GetInt("Car_ID_14_Wheel"));
        Assert.Equal(2999, Game.Player_Money);
    }

    [Fact]
    public void Job09_Controls_SaveTheSteeringAndApplyItAtStart()
    {
        Open("main_menu");
        // As the saved values show, control type 2 means tilt steering and type 1 means on-screen
        // controls.
        Get<Menu_Buttons>("Menu_Buttons").Controller_Type_Accel();
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.Equal(2, PlayerPrefs.GetInt("Control_Type"));
        // The setting is cleared by hand and the menu reopened, so loading the menu has to apply
        // the saved type again.
        RCC_Settings.instance.useAccelerometerForSteering = false;
        Open("main_menu");
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
        Open("Track_ID0");
        Get<Level_Manager>("Level_Manager").Controller_Type_UI();
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
        Assert.Equal(1, PlayerPrefs.GetInt("Control_Type"));
    }

    [Fact]
    public void Job10_SocialLinks_OpenTheirAddresses()
    {
        Open("main_menu");
        Menu_Buttons buttons = Get<Menu_Buttons>("Menu_Buttons");
        buttons.Facebook();
        buttons.Instagram();
        buttons.YouTube();
        buttons.VK();
        // Each address is printed as it is opened, so the check reads the console.
        foreach (string site in new[] { "www.facebook.com", "www.instagram.com", "www.youtube.com", "vk.com" })
            Assert.Contains("Open URL: https://" + site + "/", Printed);
    }

    [Fact]
    public void Job11_Ads_RewardedAdCreditsItsReward_RaceEndShowsAnAd()
    {
        Open("main_menu");
        // A rewarded ad adds 500 credits to the 20000 start and saves the sum.
        Get<Menu_Buttons>("Menu_Buttons").Watch_Rewarded_AD();
        Assert.Equal(20500, Game.Player_Money);
        Assert.Equal(20500, PlayerPrefs.GetInt("Player_Money"));
        Open("Track_ID0");
        // The ad at race end is shown without changing the balance.
        Get<Level_Manager>("Level_Manager").finish_ad();
        Assert.Contains("placement video shown", Printed);
        Assert.Equal(20500, Game.Player_Money);
    }

    [Fact]
    public void Job12_Deals_StoreAnswersUnpaid_PaidPurchaseGrantsThePackage()
    {
        Open("main_menu");
        IAPManager store = Get<IAPManager>("IAPManager");
        // Buying through the store ends in a declined payment, so the balance stays at 20000.
        store.Buy_Beginner_Package();
        Assert.Contains("Purchasing product asychronously: 'packagebeginner'", Printed);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'packagebeginner', PurchaseFailureReason: PaymentDeclined", Printed);
        Assert.Equal(20000, Game.Player_Money);
        // Passing a completed purchase straight to ProcessPurchase grants the beginner package:
        // 50000 credits on top of 20000 gives 70000, and car 2 becomes owned.
        store.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("packagebeginner", "packagebeginner", ProductType.Consumable), true)));
        Assert.Equal(70000, PlayerPrefs.GetInt("Player_Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car_ID_2_Owned_State"));
        // The product's store-specific id is printed along with the grant.
        Assert.Contains("100_gold_coins as 100_gold_coins_google on GooglePlay", Printed);
    }

    [Fact]
    public void Job13_Tracks_BuyUnlocksAndSaves_LoadTrack()
    {
        Open("main_menu");
        // Track 2 costs 10000. Buying it hides its blocker and saves the unlock.
        Get<Tracks>("Tracks").buy_track_2();
        Assert.False(Shown("Track_2_Blocker"));
        Assert.Equal(1, PlayerPrefs.GetInt("Track_2_Lock"));
        Assert.Equal(10000, PlayerPrefs.GetInt("Player_Money"));
        // Reopening the menu reads the saved unlock, so track 2 stays open while track 3 keeps its
        // blocker.
        Open("main_menu");
        Assert.False(Shown("Track_2_Blocker"));
        Assert.True(Shown("Track_3_Blocker"));
        Get<Menu_Buttons>("Menu_Buttons").Load_Track_ID2();
        Wait(0.02f);
        Assert.Equal("Track_ID2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Job14_ChallengesScreen_MarksCompletedAndUnlocksNext()
    {
        // Only challenge 1 is marked complete, so the menu should show it done, unlock challenge 2
        // and leave challenge 3 locked.
        PlayerPrefs.SetInt("Challenge_1_Complete_state", 1);
        Open("main_menu");
        Assert.True(Shown("Challenge_1_Complete"));
        Assert.False(Shown("Challenge_2_Locked") || Shown("Challenge_2_Complete"));
        Assert.True(Shown("Challenge_3_Locked"));
        // The default of 1 means the check proves that 0 was written, not just read back from a
        // missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_2_Locked_state", 1));
    }

    [Fact]
    public void Job15_Options_EffectsToggleAndSave_VolumesFollowSliders_SoundsPlay()
    {
        Open("main_menu");
        Visuals visuals = Get<Visuals>("Visuals");
        // Each call flips one effect: the vignette comes on, and motion blur comes on by adding
        // its component to the camera.
        visuals.Change_Visuals_Viginette();
        visuals.Change_Visuals_MotionBlur();
        Assert.True(Get<VignetteAndChromaticAberration>("MainCamera").enabled);
        Assert.NotNull(Get<AmplifyMotionEffect>("MainCamera"));
        Assert.Equal(1, PlayerPrefs.GetInt("Viginette_Effect"));
        // Flipping blur off removes the component. A Unity destroy takes effect at the end of the
        // frame, hence the wait before checking.
        visuals.Change_Visuals_MotionBlur();
        Wait(0.02f);
        Assert.Null(Get<AmplifyMotionEffect>("MainCamera"));
        Assert.Equal(0, PlayerPrefs.GetInt("MotionBlur_Effect"));

        Music_Manager music = Get<Music_Manager>("Music_Manager");
        // The slider value takes effect only when the change handler runs, and it is saved only by
        // Apply_Sound_Settings.
        Get<UnityEngine.UI.Slider>("Menu_Music_Volume_Slider").value = 0.4f;
        music.Change_Volume_Menu_Music_Source();
        Assert.Equal(0.4f, music.Menu_Music_Source.volume);
        music.Apply_Sound_Settings();
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Menu_Music_Volume"));
        Get<Sound_Manager>("Sound_Manager").Play_Install_Wheel_Sound();
        Assert.Contains("Sound_Manager plays Install_Wheel_Sound", Printed);
    }

    [Fact]
    public void Job16_Tuning_LiveryBodykitWashAndPaint()
    {
        // A saved bodykit of 1 for car 14 is the starting point, so one step up gives 2.
        PlayerPrefs.SetInt("Car_ID14 Bodykit", 1);
        Open("main_menu");
        Car_Tuner tuner = Get<Car_Tuner>("Car_Tuner");
        Vehicle_Info car = Get<Vehicle_Info>("Player");
        tuner.Change_Livery_Up();
        Assert.Same(car.Liveries[1], car.Car_Color.mainTexture);
        Assert.Equal(1, PlayerPrefs.GetInt("Car_ID14 Livery"));
        tuner.Change_Bodykit_Up();
        // Only the chosen bodykit is active among objects with that tag; the others are switched
        // off.
        Assert.Equal(new[] { "Bodykit_2" }, GameObject.FindGameObjectsWithTag("Bodykit").Select(g => g.name));
        Assert.Equal(2, PlayerPrefs.GetInt("Car_ID14 Bodykit"));
        // Washing sets this value back to 0.
        car.t = 0.5f;
        tuner.Wash();
        Assert.Equal(0, car.t);
        Get<Car_Tuner_Color>("Car_Tuner").Apply_Color();
        // The expected colour is written as 0–255 channels divided by 255.
        Assert.Equal(new Color(200 / 255f, 30 / 255f, 60 / 255f, 1), car.Car_Color.color);
    }

    [Fact]
    public void Job17_MoneyDisplay_ShowsAndSavesTheBalance()
    {
        // The Garage money text shows the saved balance followed by Cr.
        PlayerPrefs.SetInt("Player_Money", 1234);
        Open("Garage");
        Assert.Equal("1234 Cr.", Text("Current_Money_Text"));
        Money_Manager money = Get<Money_Manager>("Money_Manager");
        // Save_Money writes the in-memory value back to prefs.
        money.Player_Money = 99;
        money.Save_Money();
        Assert.Equal(99, PlayerPrefs.GetInt("Player_Money"));
    }

    [Fact]
    public void Job18_Fades_ShowTheirFaderForASecond()
    {
        Open("main_menu");
        // At start only the fade-out overlay is shown. The other two overlays appear on demand and
        // hide again after a second.
        Assert.True(Shown("Fader_Out"));
        Assert.False(Shown("Fader_In"));
        Get<Fade_In>("Fade_In").Fade_In_Now();
        Get<Fade_Shop>("Fade_Shop").Fade_Shop_now();
        Assert.True(Shown("Fader_In") && Shown("Fader_Car_Selection"));
        // 1.02 seconds covers the one-second show plus a frame.
        Wait(1.02f);
        Assert.False(Shown("Fader_Out") || Shown("Fader_Car_Selection"));
        Get<Fade_Out>("Fade_Out").Fade_Out_Now();
        Assert.True(Shown("Fader_Out"));
    }

    [Fact]
    public void Job19_CarBuyManager_ShowsSelectedCar_Browses_Returns()
    {
        // A saved car id of 3 makes the Garage spawn car 3. That car is not owned, so it is
        // labelled Buy Car, and its engine is not starting.
        PlayerPrefs.SetInt("Selected_Car_ID", 3);
        Open("Garage");
        Car_Buy_Manager shop = Get<Car_Buy_Manager>("Car_Buy_Manager");
        Assert.Equal("Car_3(Clone)", Find("Player").name);
        Assert.Equal("Buy Car", Text("Buy_Car_Label"));
        Assert.False(Car.engineStarting);
        // Selecet_Car_5 shows Car_4, so the method's number runs one above the car index, and the
        // price text then reads 25000.
        shop.Selecet_Car_5();
        Wait(0.02f);
        Assert.Equal("Car_4(Clone)", Find("Player").name);
        Assert.Equal("25000 Cr.", Text("Car_Cost_Text"));
        // Leaving the shop returns to the saved car 3 and writes its id to the text.
        shop.Exit_Car_Shop();
        Wait(0.02f);
        Assert.Equal("Car_3(Clone)", Find("Player").name);
        Assert.Equal("3", Text("Shown_Car_ID_Text"));
    }

    [Fact]
    public void Job20_MainMenuController_SpawnsSelectedCar_ShowsAndPaints()
    {
        // With empty prefs the Showroom spawns car 14.
        Open("Showroom");
        Assert.Equal("Car_14(Clone)", Find("Player").name);
        Main_Menu_Controller showroom = Get<Main_Menu_Controller>("Main_Menu_Controller");
        showroom.Show_Car_ID_1();
        Wait(0.02f);
        Assert.Equal("Car_1(Clone)", Find("Player").name);
        // The body colour is spoiled on purpose, so Change_Color has to set paint 0 again.
        Get<CarManager>("Player").Car_Body_Material.color = new Color(0, 0, 0, 0);
        showroom.Change_Color();
        Assert.Equal(Game.Car_Colors[0].color, Get<CarManager>("Player").Car_Body_Material.color);
    }

    [Fact]
    public void Job21_MTestSp_ReplacesTheTestCar()
    {
        Open("Spawn_Test");
        M_Test_Sp test = Get<M_Test_Sp>("M_Test_Sp");
        // Two spawns in a row leave a single Player-tagged car, Car_7, placed at the spawn point.
        // Each spawn replaces the car before it, and Spawn_8 maps to index 7.
        test.Spawn_1();
        test.Spawn_8();
        Wait(0.02f);
        Assert.Equal(new[] { "Car_7(Clone)" }, GameObject.FindGameObjectsWithTag("Player").Select(g => g.name));
        Assert.Equal(test.Spawn_Position.transform.position.ToString(), Find("Player").transform.position.ToString());
    }

    [Fact]
    public void Job22_CarWheelsTuning_FitsItsWheelOnFourMounts()
    {
        Open("Garage");
        Car_Wheels_Tuning tuning = Get<Car_Wheels_Tuning>("Car_Wheels_Tuning");
        // Each model is parented to its mount and placed on it, and the front-right one is turned
        // 180 degrees around y.
        tuning.Change_Wheels_1();
        Assert.Same(tuning.Wheel_Position_FR, tuning.FR_Model.transform.parent);
        Assert.Equal("Wheel_1(Clone)", tuning.RL_Model.name);
        Assert.Equal(tuning.Wheel_Position_FR.position.ToString(), tuning.FR_Model.transform.position.ToString());
        Assert.Equal(180, tuning.FR_Model.transform.rotation.eulerAngles.y, 1);
    }

    [Fact]
    public void Job23_RaceStartAndPause_SpawnCar_Pause_Restart_ToMenu()
    {
        // Saved car 5 is spawned on the track with its low beams lit.
        PlayerPrefs.SetInt("Selected_Car_ID", 5);
        Open("Track_ID1");
        Assert.Equal("Car_5(Clone)", Find("Player").name);
        Assert.True(Car.lowBeamHeadLightsOn);
        Assert.True(Shown("Race_UI") && !Shown("Pause_Menu"));
        Level_Manager level = Get<Level_Manager>("Level_Manager");
        level.TogglePauseMenu();
        Assert.True(Shown("Pause_Menu") && !Shown("Race_UI"));
        // Pausing sets a time scale near zero, not exactly zero.
        Assert.True(Time.timeScale < 0.001f);
        // Restart reloads the same track and sets the time scale back to 1.
        level.Restart_Level();
        Wait(0.02f);
        Assert.Equal("Track_ID1", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
        // A new Level_Manager is fetched because the reload replaced the old one.
        Get<Level_Manager>("Level_Manager").To_Main_Menu();
        Wait(0.02f);
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Job24_FreeRideDriftScore_ScoresBanksResetsAndPays()
    {
        Open("Track_ID0");
        Drift_Score drift = Get<Drift_Score>("Drift");
        // At drift angle 0.6 each scoring step gives 6 points times the 2.4 multiplier. One second
        // of waiting gives eight steps: 8 × 6 × 2.4 = 115.2.
        Car.driftAngle = 0.6f;
        Wait(1);
        Assert.Equal(8 * 6 * 2.4f, drift.Current_Drift_Score, 3);
        Car.driftAngle = 0;
        // With the angle back at 0 the drift stops growing and is banked. 115.2 becomes an
        // Overall_Score of 115, and the credits are half of that, 57.
        Wait(3);
        Assert.Equal(115, drift.Overall_Score);
        Assert.Equal("57  Cr.", Text("Credits_Earned_Text"));
        // A score set to 40 is reset by each of three events: a collision, entering the no-drift
        // area and staying in it.
        AssertEachResetsTheDrift(() => drift.Current_Drift_Score, () => drift.Current_Drift_Score = 40);
        Assert.DoesNotContain("Exception", Printed);
        // Ending the session adds the 57 credits to the 20000 start and saves 20057.
        drift.End_Session();
        Assert.Equal(20057, PlayerPrefs.GetInt("Player_Money"));
    }

    [Fact]
    public void Job25_DriftChallenge_WonChallengeIsMarkedAndReadBack()
    {
        Open("Challenge_ID1");
        Drift_Score_Challenge challenge = Get<Drift_Score_Challenge>("Drift");
        // The car is kept in a variable so that the final checks read this car, not the one
        // main_menu spawns later.
        RCC_CarControllerV3 car = Car;
        car.driftAngle = 0.6f;
        Wait(2);
        // Each reset hits a score that was just raised by 1, and the drift then goes on for two
        // more seconds.
        AssertEachResetsTheDrift(() => challenge.Current_Drift_Score, () => challenge.Current_Drift_Score += 1);
        Wait(2);
        car.driftAngle = 0;
        // About 30 seconds after the track opened, the challenge ends. The car is braked fully,
        // main_menu loads, and because the score beat the target, challenge 1 is saved as
        // complete.
        Wait(26.2f);
        Assert.Equal("main_menu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, car.brakeInput);
        Assert.Equal(1, PlayerPrefs.GetInt("Challenge_1_Complete_state"));
        Assert.True(Shown("Challenge_1_Complete") && !Shown("Challenge_2_Locked"));
        Assert.DoesNotContain("Exception", Printed);
    }

    [Fact]
    public void Job26_RaceHud_PointsAngleAndMileage()
    {
        Open("Track_ID0");
        Car.driftAngle = 0.4f;
        Car.speed = 90;
        Wait(1);
        Player_Game_Manager hud = Get<Player_Game_Manager>("Player_Game_Manager");
        // Angle 0.4 adds 6 points per 0.02-second frame, and 50 frames in one second give 300.
        Assert.Equal(50 * 6, hud.Drift_Score);
        // Pitch rises with the angle and reaches 1.02 at 0.4.
        Assert.Equal(1.02f, hud.Score_Sound.pitch);
        Assert.Equal("300 Pts.", Text("Drift_Score_Text"));
        Assert.Equal("0.4", Text("Current_Drift_Angle"));
        Vehicle_Info car = Get<Vehicle_Info>("Player");
        // At 90 km/h, 10 seconds of driving (1 above plus 9 here) cover 0.25 km.
        Wait(9);
        Assert.Equal(0.25f, car.Mileage, 0.001f);
        // The text is the float's own string form followed by " KM".
        Assert.Equal(car.Mileage + " KM", Text("Mileage_Text"));
    }

    [Fact]
    public void Job27_Dirt_GrowsAbove30AndIsSavedPerCar_WashCleans()
    {
        Open("Track_ID0");
        Vehicle_Info car = Get<Vehicle_Info>("Player");
        // Above 30 km/h, dirt builds up by 0.01 every 3 seconds, so 30 seconds give 0.1. The value
        // is saved per car and shown as the dirt layer's alpha.
        Car.speed = 60;
        Wait(30);
        Assert.Equal(0.1f, car.t, 2);
        Assert.Equal(car.t, PlayerPrefs.GetFloat("Car_ID14 Dirt"));
        Assert.Equal(0.1f, car.Car_Dirt.color.a, 2);
        // Washing clears both the alpha and the saved value.
        car.Car_Wash();
        Assert.Equal(0, car.Car_Dirt.color.a);
        Assert.Equal(0, PlayerPrefs.GetFloat("Car_ID14 Dirt"));
    }

    [Fact]
    public void Job28_CameraRoll_FollowsTheDriftAngle()
    {
        Open("Track_ID0");
        // Angle 0.5 rolls the race camera 10 degrees within one frame.
        Car.driftAngle = 0.5f;
        Wait(0.02f);
        Assert.Equal(10, Find("Race_Camera").transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void Job29_Flames_NitroWithHandbrakeAboveRpmPoint()
    {
        Open("Track_ID0");
        // A handbrake above 0.1 together with rpm above 6000 gives a boost of 1.6.
        Car.handbrakeInput = 1;
        Car.engineRPM = 7000;
        Wait(0.02f);
        Assert.Equal(1.6f, Car.boostInput);
    }

    [Fact]
    public void Job30_ResetFlarePremiumVignette()
    {
        Open("Track_ID2");
        // The car is renamed to mark it. After R is released, the Player found is a Car_14(Clone)
        // again, so releasing R respawns the car without leaving the track.
        Find("Player").name = "Old";
        Engine.ReleaseKey(KeyCode.R);
        Wait(0.04f);
        Assert.Equal("Track_ID2", SceneManager.GetActiveScene().name);
        Assert.Equal("Car_14(Clone)", Find("Player").name);
        // The flare's forward vector points along negative x.
        Vector3 facing = Find("Plane_Flare").transform.rotation * new Vector3(0, 0, 1);
        Assert.Equal(-1, facing.x, 3);
        Assert.Equal(0, facing.z, 3);
        // The premium manager tracks the current Player car.
        Assert.Same(Find("Player"), Get<Premium_Manager>("Premium_Manager").Current_Car);
        // Off and On switch the race camera's vignette component.
        Get<Vig_tog>("Race_Camera").Off();
        Assert.False(Get<VignetteAndChromaticAberration>("Race_Camera").enabled);
        Get<Vig_tog>("Race_Camera").On();
        Assert.True(Get<VignetteAndChromaticAberration>("Race_Camera").enabled);
    }

    [Fact]
    public void Job31_TerrainSurface_MixAndMainTextureUnderAPoint()
    {
        Open("Track_ID0");
        // At (30, 0, 60) the mix is 9/15 and 6/15, so texture 0 leads there, while texture 1 leads
        // at (10, 0, 10).
        Assert.Equal(new[] { 9 / 15f, 1 - 9 / 15f }, TerrainSurface.GetTextureMix(new Vector3(30, 0, 60)));
        Assert.Equal(0, TerrainSurface.GetMainTexture(new Vector3(30, 0, 60)));
        Assert.Equal(1, TerrainSurface.GetMainTexture(new Vector3(10, 0, 10)));
    }

    [Fact]
    public void Job32_Gizmos_WaypointsAndBrakeZonesDrawInTheSceneView()
    {
        Open("Track_ID0");
        // Gizmo drawing is printed, so sending OnDrawGizmos lets the test read the shapes.
        Engine.Send(Find("Waypoints"), "OnDrawGizmos");
        Engine.Send(Find("Brake_Zones"), "OnDrawGizmos");
        // Waypoints draw radius-2 spheres and green lines between points, and one line also runs
        // from (90, 0, 10) back to (10, 0, 10).
        Assert.Contains("Gizmo: sphere at (50.00, 0.00, 40.00) radius 2", Printed);
        Assert.Contains("Gizmo: line (10.00, 0.00, 10.00) to (50.00, 0.00, 40.00) RGBA(0.000, 1.000, 0.000, 1.000)", Printed);
        Assert.Contains("Gizmo: line (90.00, 0.00, 10.00) to (10.00, 0.00, 10.00)", Printed);
        // Brake zones draw red cubes at a quarter alpha.
        Assert.Contains("Gizmo: cube at (80.00, 0.00, 30.00) size (10.00, 2.00, 40.00) RGBA(1.000, 0.000, 0.000, 0.250)", Printed);
    }
}
