/*
 * Builds the example's airplane in code, the way its scene and prefab files would hold it. The
 * root GameObject carries the AirplaneController, and each system, control surface and cockpit
 * part gets a child GameObject of its own. Each component is handed its inspector values as an
 * anonymous object. Part<T> finds a built child again by component type and GameObject name, which
 * is how the example reads surface deflections and cockpit angles.
 */
using UnityEngine;

/// <summary>The example's scene as its scene and prefab files would hold it: an airplane with its
/// systems, surfaces, cockpit and inspector data.</summary>
public static class ExampleScene
{
  /// <summary>Builds an airplane: the controller at the root and its parts as children.</summary>
  public static AirplaneController AddAirplane(bool haveEnableAutopilots)
  {
    GameObject airplane = new GameObject("Airplane");
    // The flag is stored on the controller; the example passes false for the slow airplane, whose
    // heading autopilot request it then shows as refused.
    AirplaneController controller = airplane.AddComponent<AirplaneController>(new { haveEnableAutopilots });
    // The input curves give the assisted targets: pitch input 0.3 maps linearly from -1..1 onto
    // -30..30, which is 9 degrees, and roll input 0.5 onto -40..40 is 20 degrees.
    AddPart<FlyingSystem>(airplane, "FlyingSystem", new
    {
      manualInputForceToPitchAngle = AnimationCurve.Linear(-1f, -30f, 1f, 30f),
      pitchAngleDifferenceToPitchForce = AnimationCurve.Linear(0f, 0f, 10f, 1f),
      pitchCorrectionPerSecondToRateOfClimb = AnimationCurve.Linear(0f, 0f, 2000f, 5f),
      manualInputForceToRollAngle = AnimationCurve.Linear(-1f, -40f, 1f, 40f),
      rollAngleDifferenceToRollForce = AnimationCurve.Linear(0f, 0f, 10f, 1f),
      maxRollAngleToHeadingDifference = AnimationCurve.Linear(0f, 0f, 10f, 30f),
      rollForceToRollAngle = AnimationCurve.Linear(0f, 0f, 10f, 1f),
      altitudeDifferenceToMinRateOfClimb = AnimationCurve.Linear(0f, 0f, 100f, 3000f),
    });
    AddPart<ThrottleSystem>(airplane, "Engines", null);
    AddPart<BrakeSystem>(airplane, "WheelBrakes", null);
    AddPart<FlapsSystem>(airplane, "Flaps", null);
    AddPart<LandingGearSystem>(airplane, "LandingGear", null);
    AddPart<NosewheelSystem>(airplane, "Nosewheel", null);
    AddPart<WaterDropSystem>(airplane, "WaterTank", null);
    AddPart<WarningSystem>(airplane, "Warnings", null);
    AddPart<FuelReceiverController>(airplane, "FuelReceiver", null);
    AddPart<ControlSurface>(airplane, "LeftAileron", new { side = ControlSurface.Side.LEFT, isRollAxis = true });
    AddPart<ControlSurface>(airplane, "RightAileron", new { side = ControlSurface.Side.RIGHT, isRollAxis = true });
    AddPart<ControlSurface>(airplane, "Elevator", new { isPitchAxis = true });
    // The rudder also gets a Wing, so the tail rudder wing tip node has a wing to set, and Program
    // reads it back with Part<Wing>(airplane, "Rudder").
    AddPart<ControlSurface>(airplane, "Rudder", new { isYawAxis = true }).gameObject.AddComponent<Wing>();
    AddPart<Yoke>(airplane, "Yoke", null);
    AddPart<RudderPedal>(airplane, "LeftPedal", null);
    AddPart<RudderPedal>(airplane, "RightPedal", new { maxPedalAngle = -15f });
    return controller;
  }

  /// <summary>The airplane's named part.</summary>
  public static T Part<T>(AirplaneController airplane, string name) where T : Component
  {
    // GetComponentsInChildren also looks at the root, and the first part whose GameObject name
    // matches wins, so duplicate names return only the earlier one; no match returns null.
    foreach (T part in airplane.GetComponentsInChildren<T>())
    {
      if (part.gameObject.name == name)
      {
        return part;
      }
    }
    return null;
  }

  private static T AddPart<T>(GameObject airplane, string name, object serializedFields) where T : Component
  {
    GameObject part = new GameObject(name);
    // Parenting under the airplane's root is what lets Part<T> find the component later; the
    // component itself is returned so callers can chain onto it, as with the rudder's Wing.
    part.transform.parent = airplane.transform;
    return part.AddComponent<T>(serializedFields);
  }
}
