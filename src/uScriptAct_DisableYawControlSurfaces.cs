/*
 * Disables the yaw control surfaces on the airplane's current flying system, one side per input.
 * Left, right and center call the same flying system method with a different ControlSurface.Side.
 * IsSystemCorrect guards every input, so a missing controller or flying system makes the call do
 * nothing.
 */
using UnityEngine;

[FriendlyName("Disable Yaw Control Surfaces")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_DisableYawControlSurfaces : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("Disable Left")]
	public void DisableLeft([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentFlyingSystem.DisableYawControlSurfaces(ControlSurface.Side.LEFT);
	}

	[FriendlyName("Disable Right")]
	public void DisableRight([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentFlyingSystem.DisableYawControlSurfaces(ControlSurface.Side.RIGHT);
	}

	[FriendlyName("Disable Center")]
	public void DisableCenter([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentFlyingSystem.DisableYawControlSurfaces(ControlSurface.Side.CENTER);
	}

	/// <summary>
	/// Returns true only when the controller and its CurrentFlyingSystem both exist.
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
