/*
 * Drives the uScript action nodes directly against the airplane built by FlightTests.Airplane,
 * then asserts on the airplane's systems. Each test builds its own airplane on the empty scene
 * that SceneTest prepares, calls the nodes' In, Disable, Enable or gear methods in sequence, and
 * checks the state those calls leave behind, so the order of calls within a test matters.
 */
using UnityEngine;
using Xunit;

/// <summary>The System Failure and Get Gameplay Values nodes on the example's airplane.</summary>
public class NodeTests : SceneTest
{
  [Fact]
  public void EngineNodesBreakDisableAndRepairOnlyBrokenEngines()
  {
    AirplaneController airplane = FlightTests.Airplane(true, 0f);
    ThrottleSystem throttle = airplane.CurrentThrottleSystem;
    // Sets both engines to 0.8, then engine 1 alone to 0.3, so the later per-engine call wins for
    // engine 1; the asserts below assume exactly two engines.
    new uScriptAct_SetAllEnginesEfficiency().In(0.8f, airplane);
    new uScriptAct_SetEngineEfficiency().In(1, 0.3f, airplane);
    new uScriptAct_SetEngineBrokenStatus().In(0, airplane);
    Assert.Equal(new[] { 0.8f, 0.3f }, throttle.Engines.ConvertAll(engine => engine.Efficiency));
    Assert.Equal(new[] { true, false }, throttle.Engines.ConvertAll(engine => engine.IsBroken));
    new uScriptAct_RepairEngine().In(0, airplane);
    Assert.False(throttle.Engines[0].IsBroken);
    // After breaking and disabling all engines, repairing engine 1 must leave engine 0 broken and
    // both engines still disabled: repair clears only the broken flag, and only on the engine it
    // is given.
    new uScriptAct_BrokeAllEngines().In(airplane);
    new uScriptAct_DisableAllEngines().In(airplane);
    new uScriptAct_RepairEngine().In(1, airplane);
    Assert.Equal(new[] { true, false }, throttle.Engines.ConvertAll(engine => engine.IsBroken));
    Assert.Equal(new[] { true, true }, throttle.Engines.ConvertAll(engine => engine.IsDisabled));
  }

  [Fact]
  public void BrakeFlapsGearAndNosewheelNodesDisableTheirSystems()
  {
    AirplaneController airplane = FlightTests.Airplane(true, 0f);
    new uScriptAct_SetWheelBrakesEfficiency().In(0.4f, airplane);
    new uScriptAct_DisableAllWheelBrakes().In(airplane);
    new uScriptAct_DisableFlapsSystem().In(airplane);
    uScriptAct_DisableLandingGearSystem gear = new uScriptAct_DisableLandingGearSystem();
    // Landing gear has three separate disable flags; toggle and up are disabled here, and down
    // stays enabled until DisableGearDown runs below.
    gear.DisableToggleGear(airplane);
    gear.DisableGearUp(airplane);
    new uScriptAct_DisableNosewheelSystem().In(airplane);
    // Disabling the wheel brakes keeps the 0.4 efficiency set before it.
    Assert.Equal(0.4f, airplane.CurrentBrakeSystem.WheelBrakesEfficiency);
    Assert.True(airplane.CurrentBrakeSystem.IsDisabledWheelBrakes);
    Assert.True(airplane.CurrentFlapsSystem.IsDisabledFlapsSystem);
    Assert.True(airplane.CurrentLandingGearSystem.IsDisabledToggleGear && airplane.CurrentLandingGearSystem.IsDisabledGearUp);
    Assert.False(airplane.CurrentLandingGearSystem.IsDisabledGearDown);
    gear.DisableGearDown(airplane);
    Assert.True(airplane.CurrentLandingGearSystem.IsDisabledGearDown);
    Assert.True(airplane.CurrentNosewheelSystem.IsDisabledNosewheelSystem);
  }

  [Fact]
  public void ControllerStateAnalogDisplayAndWaterDropNodesSetTheAirplane()
  {
    AirplaneController airplane = FlightTests.Airplane(true, 0f);
    // One node type carries both Disable and Enable; the airplane flag follows whichever ran last.
    new uScriptAct_SetAirplaneControllerState().Disable(airplane);
    new uScriptAct_SetAnalogDisplayMode().In(airplane);
    new uScriptAct_TurnOnWaterDropSystem().In(airplane);
    Assert.True(airplane.IsAirplaneControllerDisabled);
    Assert.True(airplane.IsAnalogDisplayMode);
    Assert.True(airplane.CurrentWaterDropSystem.IsEnabledWaterDropSystem);
    new uScriptAct_SetAirplaneControllerState().Enable(airplane);
    Assert.False(airplane.IsAirplaneControllerDisabled);
  }

  [Fact]
  public void GetGameplayValuesNodesReadTheAirplaneAndTheCurve()
  {
    AirplaneController airplane = FlightTests.Airplane(true, 0f);
    // A yaw of 250 degrees is expected back as a heading of 250, to three decimal places.
    airplane.transform.localRotation = Quaternion.Euler(0f, 250f, 0f);
    float altitude;
    float heading;
    GameObject fuelReceiver;
    float value;
    new uScriptAct_GetAirplaneAltitude().In(airplane, out altitude);
    new uScriptAct_GetAirplaneHeading().In(airplane, out heading);
    new uScriptAct_GetAirplaneFuelReceiver().In(airplane, out fuelReceiver);
    // A line from (0, 0) to (10, 100) evaluated at 2.5 gives 2.5 × 10 = 25.
    new uScriptAct_EvaluateAnimationCurve().In(AnimationCurve.Linear(0f, 0f, 10f, 100f), 2.5f, out value);
    Assert.InRange(altitude, 9842f, 9843f);
    Assert.Equal(250f, heading, 3);
    Assert.Equal("FuelReceiver", fuelReceiver.name);
    Assert.Equal(25f, value, 3);
    // A null airplane makes the altitude node output 0 and the fuel receiver node output null.
    new uScriptAct_GetAirplaneAltitude().In(null, out altitude);
    new uScriptAct_GetAirplaneFuelReceiver().In(null, out fuelReceiver);
    Assert.Equal(0f, altitude);
    Assert.Null(fuelReceiver);
    // A bare airplane with no FuelReceiver child also yields a null receiver, even after one frame
    // has run.
    AirplaneController glider = new GameObject("Glider").AddComponent<AirplaneController>();
    EngineLoop.Step(FrameTime);
    new uScriptAct_GetAirplaneFuelReceiver().In(glider, out fuelReceiver);
    Assert.Null(fuelReceiver);
  }
}
