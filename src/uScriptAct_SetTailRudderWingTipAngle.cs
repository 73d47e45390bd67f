/*
 * Sets the wing tip angle of the yaw control surfaces through SetYawControlSurfacesWingTipAngle on
 * the airplane's current flying system. IsSystemCorrect must first confirm that the controller and
 * flying system are non-null. Unlike the deflection nodes, no ControlSurface.Side is passed.
 */
using UnityEngine;

[FriendlyName("Set Tail Rudder Wing Tip Angle")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_SetTailRudderWingTipAngle : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("In")]
	public void In([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Wing Tip Angle Value")] float wingTipAngleValue)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}

		airplaneController.CurrentFlyingSystem.SetYawControlSurfacesWingTipAngle(wingTipAngleValue);
	}

	/// <summary>
	/// False when either the controller or its flying system is null, so In returns before
	/// dereferencing them.
	/// </summary>
	private bool IsSystemCorrect(AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return false;
		}
		
		if (airplaneController.CurrentFlyingSystem == null)
		{
			return false;
		}
		return true;
	}
}
