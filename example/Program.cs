/*
 * Runs the example without an editor: it sets the host's state, then plays scenarios that build
 * GameObjects, step the engine loop in fixed 0.02 s frames through Run and Hold, and print results
 * through Say. The order of the scenarios matters. GameplayActions must exist before Flight and
 * PlayerProgress subscribe to its events. The PreserveObjectManager made in PreservedObjects is
 * still the Instance that Shop destroys and replaces. The temporary save folder is removed only
 * after every scenario is done.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>The start: plays the host (the engine's scene and frames, uScript's graph calling the
/// nodes) for the game's scripts, and prints what each did.</summary>
public static class Program
{
  /// <summary>
  /// 50 frames per simulated second; Hold(0.5f) runs 25 frames and Run(60f) about 3000.
  /// </summary>
  private const float FrameTime = 0.02f;

  public static void Main()
  {
    // Makes the float texts from F and from string concatenation print with a dot as the decimal
    // separator on any machine, so the output does not depend on the local culture.
    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
    // The host's state: a Development Build on a device, with a fresh save folder.
    Application.persistentDataPath = Directory.CreateTempSubdirectory("flight-saves-").FullName;
    Application.isEditor = false;
    Debug.isDebugBuild = true;

    PreservedObjects();
    HiddenWhenFar();
    // GameplayActions.Instance is read on the next line, so the component has to be added first.
    new GameObject("GameplayActions").AddComponent<GameplayActions>();
    // Subscribing before Flight builds its airplane lets the spawn of that airplane's flying
    // system be reported.
    GameplayActions.Instance.OnSpawnFlyingSystem += () => Say("notice: flying system spawned");
    Flight();
    PlayerProgress();
    Shop();
    // The recursive delete also removes the save files PlayerProgress wrote, such as Ann.sav.
    Directory.Delete(Application.persistentDataPath, true);
  }

  /// <summary>PreserveObjectManager spawns the build's elements once.</summary>
  private static void PreservedObjects()
  {
    Console.WriteLine("== Preserved objects (PreserveObjectManager) in an Android global Development Build");
    // Plain GameObjects stand in for the prefabs that the manager's data lists per category:
    // default, per build version, global and debug.
    GameObject audio = new GameObject("AudioManager");
    GameObject iosStore = new GameObject("IosStore");
    GameObject globalStore = new GameObject("AndroidGlobalStore");
    GameObject chinaStore = new GameObject("AndroidChinaStore");
    GameObject debugConsole = new GameObject("DebugConsole");
    GameObject eventSystem = new GameObject("EventSystem");
    foreach (GameObject prefab in new[] { audio, iosStore, globalStore, chinaStore, debugConsole, eventSystem })
    {
      // Each copy woken from these prefabs adds itself to SpawnedElement.Awoken, which is how the
      // spawned copies are found afterwards.
      prefab.AddComponent<SpawnedElement>();
    }
    // AddComponent has already woken the prefab objects themselves and added them to Awoken, so
    // clearing leaves only the copies the manager makes.
    SpawnedElement.Awoken.Clear();
    object managerData = new
    {
      currentBuildVersionType = PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL,
      defaultElementsToSpawnOnAwake = new[] { audio },
      currentVersionsCollection = new object[]
      {
        new { versionType = PreserveObjectManager.BuildVersionType.IOS, elementsToSpawn = new[] { iosStore } },
        new { versionType = PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL, elementsToSpawn = new[] { globalStore } },
        new { versionType = PreserveObjectManager.BuildVersionType.ANDRIOD_CHINA, elementsToSpawn = new[] { chinaStore } },
      },
      globalElementsToSpawnOnAwake = new[] { eventSystem },
      debugObjectsToSpawnOnAwake = new[] { debugConsole },
    };
    // The manager spawns during AddComponent, so Awoken is complete by the next line.
    PreserveObjectManager manager = new GameObject("PreserveObjectManager").AddComponent<PreserveObjectManager>(managerData);
    foreach (SpawnedElement element in SpawnedElement.Awoken)
    {
      // The parent check tells copies placed under the manager from copies left at the scene root.
      Say("spawned " + element.gameObject.name + (element.transform.parent == manager.transform ? " under the manager" : " at the scene's root"));
    }
    // Remembering the count lets the second manager's spawns be measured as the difference.
    int spawned = SpawnedElement.Awoken.Count;
    // A second manager with the same data plays the next scene loading its own copy; Unity's ==
    // reports a destroyed component as equal to null.
    PreserveObjectManager second = new GameObject("PreserveObjectManager").AddComponent<PreserveObjectManager>(managerData);
    Say("the next scene's manager destroyed itself: " + (second == null) + ", spawned " + (SpawnedElement.Awoken.Count - spawned) + "; the first stays: " + (PreserveObjectManager.Instance == manager));
  }

  /// <summary>HideObjectWhenFarFromCamera and the Visibility Events node.</summary>
  private static void HiddenWhenFar()
  {
    Console.WriteLine("== A tower hidden when far from the camera (2 checks a second), its Visibility Events heard by a graph");
    // This camera becomes Camera.main and is the viewpoint from which the tower's distance and
    // direction are judged.
    Camera camera = new GameObject("Camera").AddComponent<Camera>();
    Camera.main = camera;
    GameObject tower = new GameObject("Tower");
    // The camera sits at the origin facing +z, so the tower starts 500 m straight ahead.
    tower.transform.localPosition = new Vector3(0f, 0f, 500f);
    MeshRenderer renderer = tower.AddComponent<MeshRenderer>();
    uScript_Visibility visibility = tower.AddComponent<uScript_Visibility>();
    visibility.BecameVisible += (sender, args) => Say("event: On Became Visible");
    visibility.BecameInvisible += (sender, args) => Say("event: On Became Invisible");
    // With two checks a second, one check falls every 0.5 s, so each Run(0.6f) of 30 frames
    // crosses at least one check.
    tower.AddComponent<HideObjectWhenFarFromCamera>(new { distanceCheckInterval = 2f });
    EngineLoop.Step(FrameTime);
    Say("tower 500 m ahead: renderer on " + renderer.enabled);
    camera.transform.localPosition = new Vector3(0f, 0f, -800f);
    // One frame after the move no check has run yet, so the renderer still shows the state from
    // the last check.
    EngineLoop.Step(FrameTime);
    Say("camera moved 800 m back (1300 m > 1000 m), same check period: renderer on " + renderer.enabled);
    Run(0.6f);
    Say("at the next check: renderer on " + renderer.enabled);
    camera.transform.localPosition = Vector3.zero;
    Run(0.6f);
    Say("camera back: renderer on " + renderer.enabled);
    // Turning the camera 180 degrees puts the 500 m tower behind it without changing the distance.
    camera.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
    Run(0.6f);
    Say("camera turned away (tower 500 m behind it, > 100 m): renderer on " + renderer.enabled);
    // The camera still faces -z, so a tower at +50 m on z is 50 m behind it.
    tower.transform.localPosition = new Vector3(0f, 0f, 50f);
    Run(0.6f);
    Say("tower moved to 50 m behind the camera: renderer on " + renderer.enabled);
    // Both are destroyed so the later scenarios run without this camera or tower.
    Object.Destroy(tower);
    Object.Destroy(camera.gameObject);
  }

  /// <summary>FlyingSystem's manual flying and autopilots, and the System Failure and Get Gameplay Values nodes.</summary>
  private static void Flight()
  {
    Console.WriteLine("== Flight: an airplane with autopilots at 3000 m, 100 m/s, heading 0");
    // The autopilot notices are subscribed before any autopilot is used, so each turn-on, turn-off
    // and stabilization is reported in order.
    GameplayActions actions = GameplayActions.Instance;
    actions.OnAutoHeadingTurnOn += () => Say("notice: heading autopilot on");
    actions.OnAutoHeadingTurnOff += () => Say("notice: heading autopilot off");
    actions.OnAutoHeadingStabilized += () => Say("notice: heading stabilized");
    actions.OnAutoAltitudeTurnOn += () => Say("notice: altitude autopilot on");
    actions.OnAutoAltitudeTurnOff += () => Say("notice: altitude autopilot off");
    actions.OnAutoAltitudeStabilized += () => Say("notice: altitude stabilized");
    // True builds the airplane with autopilots, which the heading and altitude sections need.
    AirplaneController airplane = ExampleScene.AddAirplane(true);
    airplane.transform.localPosition = new Vector3(0f, 3000f, 0f);
    // AirplanePhysics turns the flying system's roll, pitch and yaw forces into rotation and moves
    // the airplane forward, so angles, heading and altitude change between frames.
    airplane.gameObject.AddComponent<AirplanePhysics>();
    // One frame lets the new components start before the flying system is read and given input.
    EngineLoop.Step(FrameTime);
    FlyingSystem flying = airplane.CurrentFlyingSystem;

    Console.WriteLine("-- manual flying with assistance");
    // Kept as an Action because Hold applies it again before every frame, the way input from the
    // player arrives each frame.
    Action input = () => { flying.RollManualInput(0.5f); flying.PitchManualInput(0.3f); flying.YawManualInput(0.5f); };
    Hold(0.5f, input);
    // The targets come from ExampleScene's curves: 0.5 × 40 = 20 degrees of bank and 0.3 × 30 = 9
    // degrees of pitch.
    Say("roll 0.5, pitch 0.3, yaw 0.5 held 0.5 s (targets: 20 deg bank right, 9 deg nose up):");
    Surfaces(airplane);
    Hold(3.5f, input);
    Say("held 4 s:");
    Surfaces(airplane);
    // Zero input for 6 s lets the assistance level the airplane before the next reading.
    Hold(6f, () => { flying.RollManualInput(0f); flying.PitchManualInput(0f); flying.YawManualInput(0f); });
    Say("released 6 s:");
    Surfaces(airplane);
    flying.SetTargetRollAngle(-15f);
    Run(3f);
    Say("SetTargetRollAngle(-15) for 3 s:");
    Surfaces(airplane);
    // Setting the target back to 0 and waiting 3 s levels the wings before the unassisted section.
    flying.SetTargetRollAngle(0f);
    Run(3f);

    Console.WriteLine("-- manual flying without assistance");
    // With assistance off, the input reaches the roll force directly instead of through a target
    // angle.
    flying.DisableManualAssistanceActive();
    Hold(1f, () => flying.RollManualInput(0.3f));
    Say("roll 0.3 held 1 s: raw roll force " + F(flying.RollTurningForce) + ", bank " + F(flying.CurrentRollValue));
    Hold(3f, () => flying.RollManualInput(0f));
    Say("released 3 s, stabilizing on: bank " + F(flying.CurrentRollValue));
    // The bank left by the following input stays only while stabilizing is off.
    flying.DisableStabilizingPlaneWhenManualAssistanceDisabled();
    Hold(1f, () => flying.RollManualInput(0.3f));
    Hold(3f, () => flying.RollManualInput(0f));
    Say("stabilizing off, roll 0.3 for 1 s, released 3 s: roll force " + F(flying.RollTurningForce) + ", bank stays " + F(flying.CurrentRollValue));
    flying.EnableStabilizingPlaneWhenManualAssistanceDisabled();
    Hold(3f, () => flying.RollManualInput(0f));
    // Assistance is restored so the autopilot sections start from the assisted mode.
    flying.EnableManualAssistanceActive();
    Say("stabilizing on again, released 3 s: bank " + F(flying.CurrentRollValue));

    Console.WriteLine("-- heading autopilot to 150 deg");
    Say("from heading " + F(flying.CurrentHeadingInDegrees));
    // Progress is sampled at 2 s and again at 20 s to show the bank used to turn and the heading
    // reached.
    flying.SetAutomaticHeading(150f);
    Run(2f);
    Say("after 2 s: bank " + F(flying.CurrentRollValue) + ", heading " + F(flying.CurrentHeadingInDegrees));
    Run(18f);
    Say("after 20 s: bank " + F(flying.CurrentRollValue) + ", heading " + F(flying.CurrentHeadingInDegrees));
    // A manual yaw input after the autopilot, printed below as yaw control returning to the pilot.
    flying.YawManualInput(0f);
    Say("yaw input given back to the pilot");

    Console.WriteLine("-- altitude autopilot 1000 ft up");
    float startFeet = flying.AltitudeInFeets;
    // The target is 1000 ft above the current altitude, read in the same feet units.
    flying.SetAutomaticAltitudeInFeets(startFeet + 1000f);
    float largestPitchForce = 0f;
    // Frames are stepped here instead of through Run so that the pitch force can be sampled after
    // every frame and its largest absolute value kept.
    for (float time = 0f; time < 60f; time += FrameTime)
    {
      EngineLoop.Step(FrameTime);
      largestPitchForce = Math.Max(largestPitchForce, Mathf.Abs(flying.PitchTurningForce));
    }
    Say("after 60 s: climbed " + F(flying.AltitudeInFeets - startFeet) + " ft; largest pitch force " + F(largestPitchForce) + " (limit 0.4)");
    flying.PitchManualInput(0f);
    Say("pitch input given back to the pilot");

    Console.WriteLine("-- ceiling 35000 ft");
    // 35050 ft, converted to meters for the transform, puts the airplane just above the 35000 ft
    // ceiling.
    airplane.transform.localPosition = new Vector3(0f, Conversions.ConvertFeetsToMeters(35050f), 0f);
    Hold(0.5f, () => flying.PitchManualInput(1f));
    Say("at " + F(flying.AltitudeInFeets) + " ft, full pitch up held 0.5 s: refused, nose down " + F(flying.CurrentPitchValue) + " deg, too high " + flying.IsToBigAltitude);
    Run(3f);
    Say("3 s later at " + F(flying.AltitudeInFeets) + " ft: too high " + flying.IsToBigAltitude);
    // A smaller pitch-up input is held after 3 s of climbing down, for comparison with the refused
    // full input.
    Hold(0.2f, () => flying.PitchManualInput(0.3f));
    Say("pitch 0.3 held 0.2 s: accepted, pitch force " + F(flying.PitchTurningForce) + " (nose up)");
    // The airplane returns to 3000 m, and 6 s of zero pitch lets it settle before the next
    // section.
    airplane.transform.localPosition = new Vector3(0f, 3000f, 0f);
    Hold(6f, () => flying.PitchManualInput(0f));

    Console.WriteLine("-- a slow airplane without autopilots (20 m/s, stall below 60 knots)");
    // False builds this airplane without autopilots; it is placed 500 m aside and 2000 m lower.
    AirplaneController slow = ExampleScene.AddAirplane(false);
    slow.transform.localPosition = new Vector3(500f, 1000f, 0f);
    // The anonymous object overrides AirplanePhysics' serialized speed, here 20 m/s instead of
    // 100.
    slow.gameObject.AddComponent<AirplanePhysics>(new { speedInMetersPerSecond = 20f });
    EngineLoop.Step(FrameTime);
    slow.CurrentFlyingSystem.SetAutomaticHeading(90f);
    Run(2f);
    Say("heading autopilot asked: refused, heading " + F(slow.CurrentFlyingSystem.CurrentHeadingInDegrees));
    Hold(0.5f, () => slow.CurrentFlyingSystem.RollManualInput(0.5f));
    Say("in stall " + slow.CurrentWarningSystem.IsPlaneInStall + ", roll 0.5 held 0.5 s: raw roll force " + F(slow.CurrentFlyingSystem.RollTurningForce));
    // The slow airplane is destroyed so it does not keep flying in the later frames.
    Object.Destroy(slow.gameObject);

    Console.WriteLine("-- input gates");
    // Only the roll input is blocked, and for one second; the flag is cleared right after the
    // reading.
    flying.BlockRollInput = true;
    Hold(1f, () => flying.RollManualInput(1f));
    Say("roll input blocked: bank " + F(flying.CurrentRollValue));
    flying.BlockRollInput = false;
    // The Set Airplane Controller State node's Disable and Enable entries are called directly on
    // fresh node objects, as a graph would call them.
    new uScriptAct_SetAirplaneControllerState().Disable(airplane);
    Hold(1f, () => flying.RollManualInput(1f));
    Say("Set Airplane Controller State: Disable; roll input: bank " + F(flying.CurrentRollValue));
    new uScriptAct_SetAirplaneControllerState().Enable(airplane);
    // Full roll is held 0.2 s and then released for 3 s, so the next section starts level.
    Hold(0.2f, () => flying.RollManualInput(0.5f));
    Say("Enable; roll input: bank " + F(flying.CurrentRollValue));
    Hold(3f, () => flying.RollManualInput(0f));

    Console.WriteLine("-- surface failures (System Failure nodes)");
    // The failures are stacked before any input, so a single full input afterward shows them all
    // together.
    new uScriptAct_DisableRollControlSurfaces().DisableLeft(airplane);
    new uScriptAct_SetRollControlSurfacesDeflectionEfficiency().SetRightDeflectionEfficiency(airplane, 0.5f);
    new uScriptAct_DisablePitchControlSurfaces().DisableLeft(airplane);
    new uScriptAct_SetPitchControlSurfacesDeflectionEfficiency().SetCenterDeflectionEfficiency(airplane, 0.5f);
    new uScriptAct_SetYawControlSurfacesDeflectionEfficiency().SetCenterDeflectionEfficiency(airplane, 0.25f);
    new uScriptAct_SetTailRudderWingTipAngle().In(airplane, 15f);
    // The text reads the rudder's Wing through Part<Wing> to show the angle the node set.
    Say("left aileron jammed, right aileron at 0.5, left pitch surfaces jammed (none here), elevator at 0.5, rudder at 0.25, rudder wing tip " + F(ExampleScene.Part<Wing>(airplane, "Rudder").WingTipAngle) + " deg");
    Say("flags roll/pitch/yaw disabled " + flying.IsDisabledRollControlSurfaces + "/" + flying.IsDisabledPitchControlSurfaces + "/" + flying.IsDisabledYawControlSurfaces
      + ", efficiency " + flying.IsRollControlSurfacesDeflectionEfficiency + "/" + flying.IsPitchControlSurfacesDeflectionEfficiency + "/" + flying.IsYawControlSurfacesDeflectionEfficiency
      + ", wing tip " + flying.IsYawControlSurfacesWingTipAngle);
    // Full roll, pitch and yaw input for 0.2 s makes every surface deflect as far as its failure
    // allows.
    Hold(0.2f, () => { flying.RollManualInput(1f); flying.PitchManualInput(1f); flying.YawManualInput(1f); });
    Say("full roll, pitch and yaw input:");
    Surfaces(airplane);
    // The rudder is disabled only after its deflection was shown, so the opposite input checks
    // that it stays where it was.
    new uScriptAct_DisableYawControlSurfaces().DisableCenter(airplane);
    Hold(0.2f, () => flying.YawManualInput(-1f));
    Say("rudder jammed, full opposite yaw input: rudder stays " + F(Deflection(airplane, "Rudder")));
    Hold(3f, () => { flying.RollManualInput(0f); flying.PitchManualInput(0f); flying.YawManualInput(0f); });

    Console.WriteLine("-- System Failure nodes");
    ThrottleSystem engines = airplane.CurrentThrottleSystem;
    // The all-engines value is applied first, so the single-engine call that follows overrides
    // engine 1 only.
    new uScriptAct_SetAllEnginesEfficiency().In(0.8f, airplane);
    new uScriptAct_SetEngineEfficiency().In(1, 0.3f, airplane);
    Say("Set All Engines Efficiency 0.8, Set Engine Efficiency 1 -> 0.3: " + Engines(engines));
    new uScriptAct_SetEngineBrokenStatus().In(0, airplane);
    Say("Set Engine Broken Status 0: " + Engines(engines));
    new uScriptAct_RepairEngine().In(0, airplane);
    Say("Repair Engine 0: " + Engines(engines));
    new uScriptAct_BrokeAllEngines().In(airplane);
    Say("Broke All Engines: " + Engines(engines));
    // Repairing engine 1 after disabling every engine shows how repair treats an engine that is
    // disabled.
    new uScriptAct_DisableAllEngines().In(airplane);
    new uScriptAct_RepairEngine().In(1, airplane);
    Say("Disable All Engines, Repair Engine 1: " + Engines(engines));
    new uScriptAct_SetWheelBrakesEfficiency().In(0.4f, airplane);
    new uScriptAct_DisableAllWheelBrakes().In(airplane);
    new uScriptAct_DisableFlapsSystem().In(airplane);
    // One node object serves all three landing gear entries.
    uScriptAct_DisableLandingGearSystem gear = new uScriptAct_DisableLandingGearSystem();
    gear.DisableToggleGear(airplane);
    gear.DisableGearUp(airplane);
    gear.DisableGearDown(airplane);
    new uScriptAct_DisableNosewheelSystem().In(airplane);
    new uScriptAct_SetAnalogDisplayMode().In(airplane);
    new uScriptAct_TurnOnWaterDropSystem().In(airplane);
    LandingGearSystem landingGear = airplane.CurrentLandingGearSystem;
    Say("wheel brakes efficiency " + F(airplane.CurrentBrakeSystem.WheelBrakesEfficiency) + ", disabled " + airplane.CurrentBrakeSystem.IsDisabledWheelBrakes
      + "; flaps disabled " + airplane.CurrentFlapsSystem.IsDisabledFlapsSystem
      + "; gear toggle/up/down disabled " + landingGear.IsDisabledToggleGear + "/" + landingGear.IsDisabledGearUp + "/" + landingGear.IsDisabledGearDown
      + "; nosewheel disabled " + airplane.CurrentNosewheelSystem.IsDisabledNosewheelSystem);
    Say("analog display " + airplane.IsAnalogDisplayMode + "; water drop system on " + airplane.CurrentWaterDropSystem.IsEnabledWaterDropSystem);

    Console.WriteLine("-- Get Gameplay Values nodes");
    float altitude;
    float heading;
    GameObject fuelReceiver;
    float curveValue;
    // The Get Gameplay Values nodes return their results through out parameters.
    new uScriptAct_GetAirplaneAltitude().In(airplane, out altitude);
    new uScriptAct_GetAirplaneHeading().In(airplane, out heading);
    new uScriptAct_GetAirplaneFuelReceiver().In(airplane, out fuelReceiver);
    // The curve maps 0..10 linearly onto 0..100, so 2.5 evaluates to 25.
    new uScriptAct_EvaluateAnimationCurve().In(AnimationCurve.Linear(0f, 0f, 10f, 100f), 2.5f, out curveValue);
    Say("altitude " + F(altitude) + " ft, heading " + F(heading) + " deg, fuel receiver " + fuelReceiver.name + ", curve 0..10 -> 0..100 at 2.5: " + F(curveValue));

    Console.WriteLine("-- crash");
    // 30 m above the ground, full nose-down input held 3 s at 100 m/s flies the airplane into the
    // ground.
    airplane.transform.localPosition = new Vector3(0f, 30f, 0f);
    Hold(3f, () => { flying.RollManualInput(0.5f); flying.PitchManualInput(-1f); });
    Say("nose down at 30 m, flown into the ground: crashed " + airplane.IsAirplaneCrashed + ", right aileron " + F(Deflection(airplane, "RightAileron")));
    // The right aileron is read again after a full opposite input to show it no longer follows the
    // input.
    Hold(1f, () => flying.RollManualInput(-1f));
    Say("full left roll input after the crash: right aileron stays " + F(Deflection(airplane, "RightAileron")));
    Object.Destroy(airplane.gameObject);
  }

  /// <summary>The Achievement Add Value node and the player's rewards, level, saves and no-account progress.</summary>
  private static void PlayerProgress()
  {
    Console.WriteLine("== Player progress");
    // The managers are created before any Player, since the Player's flushes, saves and profile
    // counts are read through them.
    new GameObject("PlayerSettings").AddComponent<PlayerSettings>();
    new GameObject("GameSaveManager").AddComponent<GameSaveManager>();
    new GameObject("ProfileManager").AddComponent<ProfileManager>();
    new GameObject("AchievementManager").AddComponent<AchievementManager>();
    new GameObject("SceneFlagsManager").AddComponent<SceneFlagsManager>();
    // The handler reads Player.Instance, so it reports the level of whichever Player is current
    // when the event fires.
    GameplayActions.Instance.OnNewLevel += () => Say("notice: new level " + Player.Instance.CurrentLevel);

    Console.WriteLine("-- before any profile");
    // This Player is used before any pilot name or profile exists; the rewards are flushed and the
    // scheme chosen before saving.
    Player player = new GameObject("Player").AddComponent<Player>();
    player.AddCurrentMissionXP(120);
    player.AddCurrentMissionMoney(300);
    player.FlushMissionXPToPlayerXP();
    player.FlushMissionMoneyToPlayerMoney();
    player.SchemeChoosen();
    Say("mission XP 120 and money 300 flushed, control scheme chosen; profiles " + ProfileManager.Instance.ProfilesCount);
    player.PilotName = "Ann";
    // Saving after the pilot name is set creates the first profile; the Player created next shows
    // what a new Player starts with.
    GameSaveManager.Instance.SaveCurrentPlayerGame();
    player = new GameObject("Player").AddComponent<Player>();
    Say("first profile Ann saved (profiles " + ProfileManager.Instance.ProfilesCount + "); the next Player starts with XP " + player.TotalXP + ", money " + player.TotalMoney + ", scheme chosen " + player.SetChooseControllOff);

    Console.WriteLine("-- mission rewards (scene flag: back to the mission)");
    player.PilotName = "Ann";
    player.AddCurrentMissionXP(100);
    player.AddCurrentMissionXP(50.9f);
    player.AddCurrentMissionMoney(200);
    player.AddCurrentMissionMoney(99.9f);
    player.AddCurrentMissionFuel(25.5f);
    // The totals are printed raw, so the fractional inputs show how the mission counters store
    // them.
    Say("mission XP 100 + 50.9, money 200 + 99.9, fuel 25.5: " + player.CurrentMissionXP + " XP, " + player.CurrentMissionMoney + " money, " + player.CurrentMissionFuel + " fuel");
    player.FlushMissionXPToPlayerXP();
    player.FlushMissionMoneyToPlayerMoney();
    player.FlushMissionFuelToPlayerFuel();
    Say("flushed: XP " + player.TotalXP + " (level " + player.CurrentLevel + "), money " + player.TotalMoney + ", fuel " + player.TotalFuel + ", mission counters " + player.CurrentMissionXP + "/" + player.CurrentMissionMoney + "/" + player.CurrentMissionFuel);
    // A second SceneFlagsManager with the world map flag set plays a mission entered from the
    // world map; the fuel flush after it shows the effect.
    new GameObject("SceneFlagsManager").AddComponent<SceneFlagsManager>(new { loadWorldMapOnMissionExitFlag = true });
    player.AddCurrentMissionFuel(40);
    player.FlushMissionFuelToPlayerFuel();
    Say("a mission started from the world map: fuel 40 flushed, fuel " + player.TotalFuel);
    player.AddXP(300);
    player.AddMoney(1000.5f);
    player.AddFuel(10);
    Say("AddXP 300, AddMoney 1000.5, AddFuel 10: XP " + player.TotalXP + " (level " + player.CurrentLevel + "), money " + player.TotalMoney + ", fuel " + player.TotalFuel);
    // The save path is the temporary persistentDataPath, the pilot name and the save file
    // extension, the file the flushes and AddXP wrote.
    string saveFile = Path.Combine(Application.persistentDataPath, "Ann" + GameSaveManager.SaveFileExtension);
    Say("save file Ann.sav: " + new FileInfo(saveFile).Length + " bytes");

    Console.WriteLine("-- save and load");
    Player loaded = new GameObject("Player").AddComponent<Player>();
    // The using block closes the file before the values are printed.
    using (BinaryReader reader = new BinaryReader(File.OpenRead(saveFile)))
    {
      loaded.Load(reader);
    }
    Say("a fresh Player loads Ann.sav: pilot " + loaded.PilotName + ", XP " + loaded.TotalXP + ", money " + loaded.TotalMoney + ", fuel " + loaded.TotalFuel + ", scheme chosen " + loaded.SetChooseControllOff);
    // Only one int, 4 bytes, is written, so Load runs out of data after the first field; the print
    // shows what the fields it could not read become.
    MemoryStream shortSave = new MemoryStream();
    new BinaryWriter(shortSave).Write(777);
    shortSave.Position = 0;
    Player shortLoaded = new GameObject("Player").AddComponent<Player>();
    shortLoaded.Load(new BinaryReader(shortSave));
    Say("a short save holding only XP 777: XP " + shortLoaded.TotalXP + ", money " + shortLoaded.TotalMoney + ", fuel " + shortLoaded.TotalFuel + ", camera " + shortLoaded.LastUsedCameraIndex);

    Console.WriteLine("-- Achievement Add Value node");
    uScriptAct_AchievementAddValue achievement = new uScriptAct_AchievementAddValue();
    // The manager sums the values it is given, starting from 0 for a type not yet in its
    // dictionary, since TryGetValue leaves the default.
    achievement.In(AchievementData.Type.LANDINGS, 0);
    Say("add 0 (counts as 1): landings " + AchievementManager.Instance.GetAchievementValue(AchievementData.Type.LANDINGS));
    achievement.In(AchievementData.Type.LANDINGS, 5);
    Say("add 5: landings " + AchievementManager.Instance.GetAchievementValue(AchievementData.Type.LANDINGS));
  }

  /// <summary>The shop's AirplaneProperties and InternationalAirplaneProperties.</summary>
  private static void Shop()
  {
    Console.WriteLine("== Shop");
    new GameObject("ShopSettings").AddComponent<ShopSettings>();
    // The two translations under one key give the shop's full airplane name a text per language.
    new GameObject("LanguageManager").AddComponent<LanguageManager>(new
    {
      translations = new[]
      {
        new { language = "EN", key = "SEAPLANE", text = "Seaplane" },
        new { language = "PL", key = "SEAPLANE", text = "Wodnosamolot" },
      },
    });
    new GameObject("InternationalAirportsManager").AddComponent<InternationalAirportsManager>(new
    {
      airportsCollection = new[] { new { airportLocationName = "Warsaw" }, new { airportLocationName = "Tokyo" } },
    });
    // The seaplane carries two prices, a global one and a China one, plus a minimum level and two
    // upgrade price lists.
    AirplaneProperties seaplane = new GameObject("Seaplane").AddComponent<AirplaneProperties>(new
    {
      airplaneIdentificationName = AirplaneManager.AirplaneIdentifiers.SEAPLANE,
      airplaneCost = 12000,
      airplaneChinaCost = 9000,
      availableFromTheLevel = 3,
      conservationUpgradePrices = new[] { 500, 1500, 3000 },
      internationalEngineUpgradePrices = new[] { 2000, 4000, 8000 },
    });
    Say("name " + seaplane.AirplaneFullName + "; price in the Android global build " + seaplane.GetPrice() + ", sell price " + seaplane.GetSellPrice());
    // The global-build manager from PreservedObjects is destroyed and a China-build one created,
    // so the next line prints the prices again under the other build type.
    Object.Destroy(PreserveObjectManager.Instance.gameObject);
    new GameObject("PreserveObjectManager").AddComponent<PreserveObjectManager>(new { currentBuildVersionType = PreserveObjectManager.BuildVersionType.ANDRIOD_CHINA });
    Say("price in the Android China build " + seaplane.GetPrice() + ", sell price " + seaplane.GetSellPrice());
    Player player = new GameObject("Player").AddComponent<Player>();
    Say("from level 3: a level " + player.CurrentLevel + " player can buy it " + seaplane.CanBePurchasedByPlayer);
    // 500 XP is added to a fresh Player so the same purchase check is printed at a higher level.
    player.AddXP(500);
    Say("a level " + player.CurrentLevel + " player can buy it " + seaplane.CanBePurchasedByPlayer);
    // Every value of UpgradeIdentifier is listed, including identifiers with no prices set here.
    foreach (InternationalAirplaneUpgrade.UpgradeIdentifier identifier in Enum.GetValues(typeof(InternationalAirplaneUpgrade.UpgradeIdentifier)))
    {
      Say("upgrade prices " + identifier + ": " + string.Join(", ", seaplane.GetInternationalUpgradePricesByIdentifier(identifier)));
    }

    Console.WriteLine("-- international airplane");
    // InternationalAirplaneProperties is a plain object, created with new, and is saved and loaded
    // through streams instead of the scene.
    InternationalAirplaneProperties international = new InternationalAirplaneProperties();
    Say("new: last airport " + international.LastVisitedAirportLocationName + ", flying " + international.IsCurrentlyFlying);
    international.SetLastVisitedAirportIndex(1);
    international.SetIfAirplaneIsCurrentlyFlying(true);
    MemoryStream save = new MemoryStream();
    international.Save(new BinaryWriter(save));
    // The stream is rewound so Load reads from the bytes Save just wrote.
    save.Position = 0;
    InternationalAirplaneProperties loaded = new InternationalAirplaneProperties();
    loaded.Load(new BinaryReader(save));
    Say("after landing at airport 1, took off, saved and loaded: last airport " + loaded.LastVisitedAirportLocationName + ", flying " + loaded.IsCurrentlyFlying);
  }

  private static void Run(float seconds)
  {
    // Steps frames with no input between them.
    Hold(seconds, () => { });
  }

  /// <summary>Runs frames, giving the input before each one as the game's input does.</summary>
  private static void Hold(float seconds, Action input)
  {
    // The half-frame margin keeps float drift in time from adding or dropping a frame: for 0.5 s,
    // time runs 0, 0.02, ... 0.48, which is 25 frames.
    for (float time = 0f; time < seconds - FrameTime / 2f; time += FrameTime)
    {
      // Input is applied before each frame, so every frame sees it.
      input();
      EngineLoop.Step(FrameTime);
    }
  }

  private static void Surfaces(AirplaneController airplane)
  {
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    Say("  bank " + F(flying.CurrentRollValue) + " (negative: right), pitch " + F(flying.CurrentPitchValue) + " (negative: nose up), heading " + F(flying.CurrentHeadingInDegrees));
    // Euler angles come back in 0..360, so Angle turns them into signed values before printing.
    Say("  ailerons left/right " + F(Deflection(airplane, "LeftAileron")) + "/" + F(Deflection(airplane, "RightAileron")) + ", elevator " + F(Deflection(airplane, "Elevator")) + ", rudder " + F(Deflection(airplane, "Rudder"))
      + "; yoke tilt/turn " + F(Angle(ExampleScene.Part<Yoke>(airplane, "Yoke").transform.localRotation.eulerAngles.x)) + "/" + F(Angle(ExampleScene.Part<Yoke>(airplane, "Yoke").transform.localRotation.eulerAngles.z))
      + ", pedals " + F(Angle(ExampleScene.Part<RudderPedal>(airplane, "LeftPedal").transform.localRotation.eulerAngles.x)) + "/" + F(Angle(ExampleScene.Part<RudderPedal>(airplane, "RightPedal").transform.localRotation.eulerAngles.x)));
  }

  private static float Deflection(AirplaneController airplane, string surface)
  {
    return ExampleScene.Part<ControlSurface>(airplane, surface).CurrentDeflectionAngle;
  }

  private static float Angle(float degrees)
  {
    // DeltaAngle maps 0..360 onto -180..180, so 350 prints as -10 and 15 stays 15.
    return Mathf.DeltaAngle(0f, degrees);
  }

  private static string Engines(ThrottleSystem engines)
  {
    string text = "";
    for (int i = 0; i < engines.Engines.Count; i++)
    {
      Engine engine = engines.Engines[i];
      // Engines are joined with "; ", and only the flags that are set are named.
      text += (i > 0 ? "; " : "") + "engine " + i + (engine.IsBroken ? " broken" : "") + (engine.IsDisabled ? " disabled" : "") + " efficiency " + F(engine.Efficiency);
    }
    return text;
  }

  private static string F(float value)
  {
    // "0.0#" keeps one to two decimals: 3 prints as 3.0 and 2.456 as 2.46.
    return value.ToString("0.0#");
  }

  private static void Say(string line)
  {
    // The two-space indent sets results apart from the section headings written with
    // Console.WriteLine.
    Console.WriteLine("  " + line);
  }
}
