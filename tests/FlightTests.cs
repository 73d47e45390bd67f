using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>FlyingSystem on the example's airplane, which AirplaneController joins.</summary>
public class FlightTests : SceneTest
{
  private readonly List<string> notices = new List<string>();

  public FlightTests()
  {
    GameplayActions actions = GameplayActions.Instance;
    actions.OnAutoHeadingTurnOn += () => this.notices.Add("heading on");
    actions.OnAutoHeadingTurnOff += () => this.notices.Add("heading off");
    actions.OnAutoHeadingStabilized += () => this.notices.Add("heading stabilized");
    actions.OnAutoAltitudeTurnOn += () => this.notices.Add("altitude on");
    actions.OnAutoAltitudeTurnOff += () => this.notices.Add("altitude off");
    actions.OnAutoAltitudeStabilized += () => this.notices.Add("altitude stabilized");
  }

  /// <summary>An airplane at 3000 m, flown by the example's physics at the given speed (none: it stands still).</summary>
  internal static AirplaneController Airplane(bool haveEnableAutopilots, float speed)
  {
    AirplaneController airplane = ExampleScene.AddAirplane(haveEnableAutopilots);
    airplane.transform.localPosition = new Vector3(0f, 3000f, 0f);
    if (speed > 0f)
    {
      airplane.gameObject.AddComponent<AirplanePhysics>(new { speedInMetersPerSecond = speed });
    }
    EngineLoop.Step(FrameTime);
    return airplane;
  }

  internal static float Deflection(AirplaneController airplane, string surface)
  {
    return ExampleScene.Part<ControlSurface>(airplane, surface).CurrentDeflectionAngle;
  }

  [Fact]
  public void ManualInputWithAssistanceFliesToTheCurvesAttitude()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    Run(0.5f, () => { flying.RollManualInput(0.5f); flying.PitchManualInput(0.3f); flying.YawManualInput(0.5f); });
    Assert.True(Deflection(airplane, "LeftAileron") > 0f && Deflection(airplane, "RightAileron") < 0f);
    Assert.True(Deflection(airplane, "Elevator") > 0f && Deflection(airplane, "Rudder") > 0f);
    Assert.NotEqual(0f, ExampleScene.Part<Yoke>(airplane, "Yoke").transform.localRotation.z);
    Assert.NotEqual(0f, ExampleScene.Part<RudderPedal>(airplane, "LeftPedal").transform.localRotation.x);
    Run(3.5f, () => { flying.RollManualInput(0.5f); flying.PitchManualInput(0.3f); });
    Assert.InRange(flying.CurrentRollValue, -21f, -19f);
    Assert.InRange(flying.CurrentPitchValue, -10f, -8f);
    flying.SetTargetRollAngle(-15f);
    Run(3f);
    Assert.InRange(flying.CurrentRollValue, -16f, -14f);
  }

  [Fact]
  public void WithoutAssistanceInputIsRawAndReleaseStabilizesOnlyWhenAsked()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    flying.DisableManualAssistanceActive();
    Run(1f, () => flying.RollManualInput(0.3f));
    Assert.Equal(0.3f, flying.RollTurningForce, 3);
    Assert.True(flying.CurrentRollValue < -10f);
    Run(3f, () => flying.RollManualInput(0f));
    Assert.InRange(flying.CurrentRollValue, -1f, 1f);
    flying.DisableStabilizingPlaneWhenManualAssistanceDisabled();
    Run(1f, () => flying.RollManualInput(0.3f));
    Assert.Equal(0.3f, flying.RollTurningForce, 3);
    Run(3f, () => flying.RollManualInput(0f));
    Assert.Equal(0f, flying.RollTurningForce, 3);
    Assert.True(flying.CurrentRollValue < -10f);
    flying.EnableStabilizingPlaneWhenManualAssistanceDisabled();
    Run(3f, () => flying.RollManualInput(0f));
    Assert.InRange(flying.CurrentRollValue, -1f, 1f);
  }

  [Fact]
  public void HeadingAutopilotTurnsToTheTargetUntilRollOrYawInput()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    flying.SetAutomaticHeading(90f);
    Run(1f);
    Assert.True(flying.CurrentRollValue < -5f);
    Run(30f);
    Assert.InRange(flying.CurrentHeadingInDegrees, 89f, 91f);
    Assert.Equal(new[] { "heading on", "heading stabilized" }, this.notices);
    flying.YawManualInput(0f);
    flying.SetAutomaticHeading(0f);
    flying.RollManualInput(0f);
    Assert.Equal(new[] { "heading on", "heading stabilized", "heading off", "heading on", "heading off" }, this.notices);
  }

  [Fact]
  public void AltitudeAutopilotClimbsWithinTheForceLimitUntilPitchInput()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    float start = flying.AltitudeInFeets;
    flying.SetAutomaticAltitudeInFeets(start + 1000f);
    Run(90f, () => Assert.InRange(flying.PitchTurningForce, -0.4f, 0.4f));
    Assert.InRange(flying.AltitudeInFeets - start, 990f, 1010f);
    Assert.Equal(new[] { "altitude on", "altitude stabilized" }, this.notices);
    flying.PitchManualInput(0f);
    Assert.Equal("altitude off", this.notices[2]);
  }

  [Fact]
  public void AutopilotForceIsHeldAtItsLimitWhileTheClimbRateDoesNotChange()
  {
    FlyingSystem flying = Airplane(true, 0f).CurrentFlyingSystem;
    flying.SetAutomaticAltitudeInFeets(flying.AltitudeInFeets + 5000f);
    Run(3f);
    Assert.Equal(0.4f, flying.PitchTurningForce, 3);
    flying.SetAutomaticAltitudeInFeets(flying.AltitudeInFeets - 5000f);
    Run(3f);
    Assert.Equal(-0.4f, flying.PitchTurningForce, 3);
  }

  [Fact]
  public void AutopilotsAreRefusedWithoutThemAndWithBlockedInput()
  {
    FlyingSystem without = Airplane(false, 100f).CurrentFlyingSystem;
    without.SetAutomaticHeading(90f);
    without.SetAutomaticAltitudeInFeets(20000f);
    FlyingSystem blocked = Airplane(true, 100f).CurrentFlyingSystem;
    blocked.BlockRollInput = true;
    blocked.BlockPitchInput = true;
    blocked.SetAutomaticHeading(90f);
    blocked.SetAutomaticAltitudeInFeets(20000f);
    Run(2f);
    Assert.Empty(this.notices);
    Assert.InRange(without.CurrentHeadingInDegrees, 0f, 0.1f);
    Assert.InRange(blocked.CurrentRollValue, -0.1f, 0.1f);
  }

  [Fact]
  public void AtTheCeilingPitchInputIsRefusedAndTheNoseGoesDownUntilBelowIt()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    airplane.transform.localPosition = new Vector3(0f, Conversions.ConvertFeetsToMeters(35050f), 0f);
    Run(0.5f, () => flying.PitchManualInput(1f));
    Assert.True(flying.IsToBigAltitude);
    Assert.True(flying.PitchTurningForce < 0f);
    Assert.True(flying.CurrentPitchValue > 3f);
    Run(3f);
    Assert.True(flying.AltitudeInFeets < 35000f);
    Assert.False(flying.IsToBigAltitude);
    Run(0.2f, () => flying.PitchManualInput(1f));
    Assert.True(flying.PitchTurningForce > 0f);
  }

  [Fact]
  public void StallGivesRawControlDespiteAssistance()
  {
    AirplaneController slow = Airplane(true, 20f);
    AirplaneController fast = Airplane(true, 100f);
    Run(0.5f, () => { slow.CurrentFlyingSystem.RollManualInput(0.5f); fast.CurrentFlyingSystem.RollManualInput(0.5f); });
    Assert.True(slow.CurrentWarningSystem.IsPlaneInStall);
    Assert.False(fast.CurrentWarningSystem.IsPlaneInStall);
    Assert.Equal(0.5f, slow.CurrentFlyingSystem.RollTurningForce, 3);
    Assert.NotEqual(0.5f, fast.CurrentFlyingSystem.RollTurningForce, 3);
  }

  [Fact]
  public void BlockedInputADisabledControllerAndACrashStopTheControls()
  {
    AirplaneController airplane = Airplane(true, 100f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    flying.BlockRollInput = true;
    flying.BlockPitchInput = true;
    flying.BlockYawInput = true;
    Run(0.5f, () => { flying.RollManualInput(1f); flying.PitchManualInput(1f); flying.YawManualInput(1f); });
    Assert.Equal(new[] { 0f, 0f, 0f }, new[] { flying.RollTurningForce, flying.PitchTurningForce, flying.YawTurningForce });
    flying.BlockRollInput = false;
    new uScriptAct_SetAirplaneControllerState().Disable(airplane);
    Run(0.5f, () => flying.RollManualInput(1f));
    Assert.True(airplane.IsAirplaneControllerDisabled);
    Assert.Equal(0f, flying.RollTurningForce);
    new uScriptAct_SetAirplaneControllerState().Enable(airplane);
    Run(0.5f, () => flying.RollManualInput(1f));
    Assert.True(flying.RollTurningForce > 0f);
    airplane.transform.localPosition = new Vector3(0f, -1f, 0f);
    Run(0.1f);
    float aileron = Deflection(airplane, "LeftAileron");
    Run(0.5f, () => flying.RollManualInput(-1f));
    Assert.True(airplane.IsAirplaneCrashed);
    Assert.Equal(aileron, Deflection(airplane, "LeftAileron"));
  }

  [Fact]
  public void FailedSurfacesJamOrLoseEfficiencyOnTheirSideOnly()
  {
    AirplaneController airplane = Airplane(true, 0f);
    FlyingSystem flying = airplane.CurrentFlyingSystem;
    flying.DisableManualAssistanceActive();
    Run(0.5f, () => { flying.RollManualInput(0.5f); flying.PitchManualInput(0.5f); flying.YawManualInput(0.5f); });
    new uScriptAct_DisableRollControlSurfaces().DisableLeft(airplane);
    new uScriptAct_SetRollControlSurfacesDeflectionEfficiency().SetRightDeflectionEfficiency(airplane, 0.5f);
    new uScriptAct_DisablePitchControlSurfaces().DisableCenter(airplane);
    new uScriptAct_SetYawControlSurfacesDeflectionEfficiency().SetCenterDeflectionEfficiency(airplane, 0.25f);
    new uScriptAct_DisableYawControlSurfaces().DisableLeft(airplane);
    new uScriptAct_SetTailRudderWingTipAngle().In(airplane, 15f);
    Run(0.5f, () => { flying.RollManualInput(1f); flying.PitchManualInput(1f); flying.YawManualInput(1f); });
    Assert.Equal(10f, Deflection(airplane, "LeftAileron"), 3);
    Assert.Equal(-10f, Deflection(airplane, "RightAileron"), 3);
    Assert.Equal(10f, Deflection(airplane, "Elevator"), 3);
    Assert.Equal(5f, Deflection(airplane, "Rudder"), 3);
    Assert.Equal(15f, ExampleScene.Part<Wing>(airplane, "Rudder").WingTipAngle);
    Assert.True(flying.IsDisabledRollControlSurfaces && flying.IsDisabledPitchControlSurfaces && flying.IsDisabledYawControlSurfaces);
    Assert.True(flying.IsRollControlSurfacesDeflectionEfficiency && flying.IsYawControlSurfacesDeflectionEfficiency && flying.IsYawControlSurfacesWingTipAngle);
    Assert.False(flying.IsPitchControlSurfacesDeflectionEfficiency);
  }

  [Theory]
  [InlineData(10f, 350f, 20f)]
  [InlineData(350f, 10f, -20f)]
  [InlineData(90f, 0f, 90f)]
  public void HeadingDifferenceIsTheShortestSignedTurn(float target, float current, float difference)
  {
    Assert.Equal(difference, AirplaneSystemCalculator.GetHeadingDifference(target, current), 3);
  }

  [Fact]
  public void StabilizeTimerCountsDownWithinTheToleranceAndRestartsOutside()
  {
    EngineLoop.Step(0.5f);
    Assert.Equal(1.5f, AirplaneSystemCalculator.UpdateLeftTimeRelativeToTheDifference(-0.9f, 1f, 2f, 2f), 3);
    Assert.Equal(2f, AirplaneSystemCalculator.UpdateLeftTimeRelativeToTheDifference(1.1f, 1f, 0.5f, 2f), 3);
  }

  [Fact]
  public void ForcePastTheMaxBankTurnsBackAgainstTheBank()
  {
    Assert.Equal(0.3f, AirplaneSystemCalculator.ChangeForceIfOutOfMaxValue(-20f, 30f, 1f, 0.3f));
    Assert.Equal(1f, AirplaneSystemCalculator.ChangeForceIfOutOfMaxValue(35f, 30f, 1f, -1f));
    Assert.Equal(-1f, AirplaneSystemCalculator.ChangeForceIfOutOfMaxValue(-35f, 30f, 1f, 1f));
  }
}
