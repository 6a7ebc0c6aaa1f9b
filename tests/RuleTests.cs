/*
 * Pins down the thresholds, price tiers and refusal paths behind the jobs, on the same fresh start
 * at build index 0 with empty prefs. Most tests loop over a table of inputs and expected values.
 * Each entry calls a handler directly through Engine.Call, or sets car-controller fields and waits
 * a frame. It then checks the stored value, the saved key, or whether an object is shown. Boundary
 * pairs sit on both sides of each threshold, so a changed comparison shows up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : Play
{
    [Fact]
    public void BuyCar_ABalanceBelowThePriceChangesNothing()
    {
        Open("main_menu");
        // Car 3 costs 20000. One credit short, the buy leaves the balance, the ownership key and
        // the buy button as they were.
        Get<Menu_Buttons>("Menu_Buttons").Show_Car_ID3();
        Wait(0.4f);
        Game.Player_Money = 19999;
        Click("Menu_Buttons", "Buy_Car_Button");
        Wait(0.02f);
        Assert.Equal(19999, Game.Player_Money);
        Assert.False(PlayerPrefs.HasKey("Car_ID_3_Owned_State"));
        Assert.True(Shown("Buy_Car_B"));
    }

    [Fact]
    public void Tracks_BoughtOnlyWhenTheBalanceCoversThePrice()
    {
        Open("main_menu");
        // Exactly 10000 buys track 2 and leaves 0, so the balance only has to cover the price.
        // Track 3 is refused, so it costs more than 10000.
        Game.Player_Money = 10000;
        Tracks tracks = Get<Tracks>("Tracks");
        tracks.buy_track_3();
        Assert.True(Shown("Track_3_Blocker"));
        Assert.False(PlayerPrefs.HasKey("Track_3_Lock"));
        tracks.buy_track_2();
        Assert.False(Shown("Track_2_Blocker"));
        Assert.Equal(0, Game.Player_Money);
    }

    [Fact]
    public void PaintPrices_ByRangeOfPaints()
    {
        Open("main_menu");
        Color_Buttons paint = Get<Color_Buttons>("Color_Buttons");
        // Each pair sits on a tier edge: paints up to 17 cost 1000, 18 to 25 cost 3000, 26 to 41
        // cost 2500, and 42 and up cost 5000. Every preview still paints the body.
        foreach (int[] idAndPrice in new[] { new[] { 17, 1000 }, new[] { 18, 3000 }, new[] { 25, 3000 }, new[] { 26, 2500 }, new[] { 41, 2500 }, new[] { 42, 5000 }, new[] { 61, 5000 } })
        {
            Engine.Call(paint, "Button_Color_ID" + idAndPrice[0], true);
            Assert.Equal(idAndPrice[1], paint.Color_Price);
            Assert.Equal(Game.Car_Colors[idAndPrice[0]].color, Get<CarManager>("Player").Car_Body_Material.color);
        }
    }

    [Fact]
    public void WheelShop_PriceTiers_BuyButtonOnlyWhileThePreviewDiffersFromTheFittedWheel()
    {
        Open("main_menu");
        Wheel_Buttons wheels = Get<Wheel_Buttons>("Wheel_Buttons");
        // Wheel 2 costs 3000 and shows the buy button. Wheel 0, the one fitted, costs 2500 but
        // hides the button and blanks the price to a single space.
        wheels.Button_Wheel_ID2();
        Wait(0.4f);
        Assert.Equal(3000, wheels.Wheel_Price);
        Assert.True(Shown("Wheel_Buy_Button"));
        wheels.Button_Wheel_ID0();
        Wait(0.4f);
        Assert.Equal(2500, wheels.Wheel_Price);
        Assert.False(Shown("Wheel_Buy_Button"));
        Assert.Equal(" ", Text("Wheel_Price_Text"));
    }

    [Fact]
    public void DriftScore_ThresholdsOnBothSidesOfZero_TimesTheMultiplier()
    {
        Open("Track_ID0");
        Drift_Score drift = Get<Drift_Score>("Drift");
        // Points depend only on the size of the angle: up to 0.25 gives none, 0.35 gives 1, 0.4
        // and 0.5 give 3, and 0.6 gives 6, each times 2.4.
        foreach (float[] angleAndPoints in new[] { new[] { 0.2f, 0 }, new[] { 0.25f, 0 }, new[] { 0.35f, 1 }, new[] { 0.4f, 3 }, new[] { 0.5f, 3 }, new[] { 0.6f, 6 }, new[] { -0.25f, 0 }, new[] { -0.35f, 1 }, new[] { -0.4f, 3 }, new[] { -0.5f, 3 }, new[] { -0.6f, 6 } })
        {
            drift.Current_Drift_Score = 0;
            Car.driftAngle = angleAndPoints[0];
            Engine.Call(drift, "Current_Drift", false);
            Assert.Equal(angleAndPoints[1] * 2.4f, drift.Current_Drift_Score, 4);
        }
    }

    [Fact]
    public void DriftScore_BanksOnlyADriftThatStoppedGrowing_CreditsAreHalfTheScore()
    {
        Open("Track_ID0");
        Drift_Score drift = Get<Drift_Score>("Drift");
        // Drift_Over banks only when the score equals the last one Drift_Latest recorded. 51
        // against 50 is still growing, so nothing is banked. Once Drift_Latest has copied 51,
        // banking adds 51 and clears the current drift.
        drift.Last_Drift_Score = 50;
        drift.Current_Drift_Score = 51;
        Engine.Call(drift, "Drift_Over", false);
        Assert.Equal(0, drift.Overall_Score);
        Engine.Call(drift, "Drift_Latest", false);
        Engine.Call(drift, "Drift_Over", false);
        Assert.Equal(51, drift.Overall_Score);
        Assert.Equal(0, drift.Current_Drift_Score);
        Wait(0.02f);
        // Credits are half the banked score rounded down, so 51 gives 25, and they are updated on
        // the next frame.
        Assert.Equal(25, drift.Credits_Earned);
    }

    [Fact]
    public void DriftReset_ByTheNoDriftingAreaOnly()
    {
        Open("Track_ID0");
        Drift_Score drift = Get<Drift_Score>("Drift");
        drift.Current_Drift_Score = 30;
        // A brake zone trigger leaves the drift alone; only the no-drift area resets it.
        Engine.Send(Find("Player"), "OnTriggerEnter", Get<BoxCollider>("Brake_Zone_1"));
        Assert.Equal(30, drift.Current_Drift_Score);
        Engine.Send(Find("Player"), "OnTriggerStay", Get<BoxCollider>("No_Drifting_Area"));
        Assert.Equal(0, drift.Current_Drift_Score);
    }

    [Fact]
    public void Challenge_AScoreThatOnlyEqualsTheTargetIsNotComplete()
    {
        Open("Challenge_ID1");
        Drift_Score_Challenge challenge = Get<Drift_Score_Challenge>("Drift");
        // Reaching exactly the target is not enough: when time runs out the menu loads with no
        // completion saved.
        challenge.Overall_Score = 100;
        challenge.Challenge_Time = 0.01f;
        Wait(0.04f);
        Assert.Equal("main_menu", Engine.SceneName);
        Assert.False(PlayerPrefs.HasKey("Challenge_1_Complete_state"));
        Assert.False(Shown("Challenge_1_Complete"));
    }

    [Fact]
    public void ChallengeChain_TwelveUnlocksThirteen_ThirteenUnlocksFourteen()
    {
        // Twelve completions unlock challenge 13 and leave 14 locked. Completing 13 then unlocks
        // 14, so each completed challenge unlocks only the next one.
        for (int i = 1; i <= 12; i++) PlayerPrefs.SetInt("Challenge_" + i + "_Complete_state", 1);
        Open("main_menu");
        Assert.True(Shown("Challenge_12_Complete") && !Shown("Challenge_13_Locked") && Shown("Challenge_14_Locked"));
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_13_Locked_state"));
        PlayerPrefs.SetInt("Challenge_13_Complete_state", 1);
        Open("main_menu");
        Assert.True(Shown("Challenge_13_Complete") && !Shown("Challenge_13_Locked") && !Shown("Challenge_14_Locked"));
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_14_Locked_state"));
    }

    [Fact]
    public void CarBuyManager_ButtonsFollowTheFourOwnedStates()
    {
        Open("Garage");
        Car_Buy_Manager shop = Get<Car_Buy_Manager>("Car_Buy_Manager");
        string[] labels = { "Buy Car", "Owned", "Premium", "Prize Car" };
        for (int state = 0; state < 4; state++)
        {
            // Owned states 0 to 3 set the labels Buy Car, Owned, Premium and Prize Car. Only state
            // 1 swaps in the select button, and only state 0 leaves the buy button clickable.
            shop.Current_Car.GetComponent<CarManager>().Owned_State = state;
            Wait(0.02f);
            Assert.Equal(labels[state], shop.Buy_Car_Button_Object.transform.GetChild(0).GetComponent<Text>().text);
            Assert.Equal(state != 1, Shown("Buy_Car_Button"));
            Assert.Equal(state == 1, Shown("Select_Car_Button"));
            Assert.Equal(state == 0, shop.Buy_Car_Button.interactable);
        }
    }

    [Fact]
    public void RaceHud_CumulativePointsAndPitch_ForPositiveAndNegativeAngles()
    {
        Open("Track_ID0");
        Player_Game_Manager hud = Get<Player_Game_Manager>("Player_Game_Manager");
        // Each frame adds points for the angle, 16 at 0.5 and 36 at -0.9, and sets the pitch. At
        // -0.1 nothing is added, the pitch keeps its last value and the volume drops to 0.
        foreach (float[] angleAndPoints in new[] { new[] { 0.5f, 16, 1.05f, 1 }, new[] { -0.9f, 36, 1.15f, 1 }, new[] { -0.1f, 0, 1.15f, 0 } })
        {
            int before = hud.Drift_Score;
            Car.driftAngle = angleAndPoints[0];
            Wait(0.02f);
            Assert.Equal(angleAndPoints[1], hud.Drift_Score - before);
            Assert.Equal(angleAndPoints[2], hud.Score_Sound.pitch);
            Assert.Equal(angleAndPoints[3], hud.Score_Sound.volume);
        }
    }

    [Fact]
    public void Dirt_RestoredPerCarAtStart_GrowsOnlyAboveSpeed30()
    {
        // The saved dirt of car 14 is shown as alpha at start. At exactly 30 it does not grow, and
        // at 31 it adds 0.01 in 3 seconds.
        PlayerPrefs.SetFloat("Car_ID14 Dirt", 0.5f);
        Open("Track_ID0");
        Vehicle_Info car = Get<Vehicle_Info>("Player");
        Assert.Equal(0.5f, car.Car_Dirt.color.a);
        Car.speed = 30;
        Wait(3);
        Assert.Equal(0.5f, car.t);
        Car.speed = 31;
        Wait(3);
        Assert.Equal(0.51f, car.t, 3);
    }

    [Fact]
    public void CameraRoll_PositiveNegativeAndZeroAngles()
    {
        Open("Track_ID0");
        Transform camera = Find("Race_Camera").transform;
        // A negative angle rolls the other way, 350 being -10 degrees. Back at zero, the roll
        // moves only 0.1 degrees in a frame instead of jumping to 0.
        foreach (float[] angleAndRoll in new[] { new[] { 0.5f, 10 }, new[] { -0.5f, 350 }, new[] { 0f, 350.1f } })
        {
            Car.driftAngle = angleAndRoll[0];
            Wait(0.02f);
            Assert.Equal(angleAndRoll[1], camera.localEulerAngles.z, 2);
        }
    }

    [Fact]
    public void Flames_OnlyAboveTheRpmPointWithTheHandbrakeOn()
    {
        Open("Track_ID0");
        // Full handbrake at 6000 rpm and a 0.1 handbrake at 7000 both give no boost, while 0.11 at
        // 6001 gives 1.6, so both limits are strict.
        foreach (float[] handbrakeRpmBoost in new[] { new[] { 1f, 6000, 0 }, new[] { 0.1f, 7000, 0 }, new[] { 0.11f, 6001, 1.6f } })
        {
            Car.handbrakeInput = handbrakeRpmBoost[0];
            Car.engineRPM = handbrakeRpmBoost[1];
            Wait(0.02f);
            Assert.Equal(handbrakeRpmBoost[2], Car.boostInput);
        }
    }

    [Fact]
    public void Visuals_SavedEffectsAppliedAtStart_OtherValuesLeftAlone()
    {
        PlayerPrefs.SetInt("Viginette_Effect", 1);
        PlayerPrefs.SetInt("MotionBlur_Effect", 1);
        Open("main_menu");
        Assert.True(Get<VignetteAndChromaticAberration>("MainCamera").enabled);
        AmplifyMotionEffect blur = Get<AmplifyMotionEffect>("MainCamera");
        // Saved effects are applied when the menu opens. The blur leaves out the Vehicle layer and
        // runs at mobile quality.
        Assert.Equal(~(1 << LayerMask.NameToLayer("Vehicle")), blur.CullingMask);
        Assert.Equal(AmplifyMotion.Quality.Mobile, blur.QualityLevel);
        Visuals visuals = Get<Visuals>("Visuals");
        // An unexpected value, 5, is left alone, and the saved setting and the effect stay
        // unchanged.
        visuals.Viginette_Effect = 5;
        visuals.Change_Visuals_Viginette();
        Assert.Equal(5, visuals.Viginette_Effect);
        Assert.Equal(1, PlayerPrefs.GetInt("Viginette_Effect"));
        Assert.True(Get<VignetteAndChromaticAberration>("MainCamera").enabled);
    }

    [Fact]
    public void Deals_EachPackageGrantsItsCreditsAndCars_AnUnknownProductNothing()
    {
        Open("main_menu");
        IAPManager store = Get<IAPManager>("IAPManager");
        var packages = new[]
        {
            new { id = "packagebeginner", credits = 50000, cars = new[] { 2, 12 } },
            new { id = "packageperfomance", credits = 250000, cars = new[] { 1, 10, 13 } },
            new { id = "packageelite", credits = 500000, cars = new[] { 6, 4, 11, 17 } },
            new { id = "packageultimate", credits = 1000000, cars = new[] { 15, 6, 11, 4, 13, 10, 3, 9, 1 } },
            new { id = "100_gold_coins", credits = 0, cars = new int[0] },
        };
        // Prefs and balance are cleared before each product, so the credits and owned cars counted
        // come from that package alone. Ids 0 to 18 are scanned for owned cars.
        foreach (var package in packages)
        {
            PlayerPrefs.DeleteAll();
            Game.Player_Money = 0;
            store.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(package.id, package.id, ProductType.Consumable), true)));
            Assert.Equal(package.credits, Game.Player_Money);
            Assert.Equal(package.cars.OrderBy(c => c), Enumerable.Range(0, 19).Where(c => PlayerPrefs.GetInt("Car_ID_" + c + "_Owned_State") == 1));
        }
        // The gold coins product grants nothing and is reported as unrecognized.
        Assert.Contains("Unrecognized product: '100_gold_coins'", Printed);
    }

    [Fact]
    public void Pause_StopsTimeAndSoundAndHidesControls_ResumeRestores()
    {
        Open("Track_ID0");
        Level_Manager level = Get<Level_Manager>("Level_Manager");
        level.TogglePauseMenu();
        // Pausing sets the time scale to 0.0000001, mutes the listener and hides the controls.
        // Resuming restores a time scale of 1, full volume and the controls.
        Assert.Equal(0.0000001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Shown("Car_Controls") || Shown("Pause_Button") || Shown("Gas_Button"));
        level.TogglePauseMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("Car_Controls") && Shown("Handbrake_Button") && !Shown("Pause_Menu"));
    }

    [Fact]
    public void TerrainSurface_ATieKeepsTheLowerIndex_NoTerrainNoMix()
    {
        Open("Track_ID0");
        float[,,] map = Get<Terrain>("Terrain").terrainData.alphamaps;
        // With both weights at 0.5 in the map's first cell, the point reports texture 0, the lower
        // index.
        map[0, 0, 0] = map[0, 0, 1] = 0.5f;
        Assert.Equal(0, TerrainSurface.GetMainTexture(new Vector3(1, 0, 1)));
        Open("main_menu");
        // main_menu has no terrain, so the mix is null.
        Assert.Null(TerrainSurface.GetTextureMix(new Vector3(1, 0, 1)));
    }

    [Fact]
    public void MoneyDisplay_WithoutASavedBalance_KeepsItsOwnValue()
    {
        Open("Garage");
        // Without a saved balance, the Garage display keeps its own 20000.
        Assert.False(PlayerPrefs.HasKey("Player_Money"));
        Assert.Equal("20000 Cr.", Text("Current_Money_Text"));
    }
}
