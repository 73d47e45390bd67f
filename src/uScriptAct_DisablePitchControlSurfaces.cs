/*
 * Disables the pitch control surfaces on one side of the airplane's current flying system. There
 * is a separate input for the left, right and center sides. The three inputs differ only in the
 * ControlSurface.Side they pass. All three share IsSystemCorrect as a guard, so a null controller
 * or flying system makes any input a no-op.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Disable Pitch Control Surfaces")]
public class uScriptAct_DisablePitchControlSurfaces : uScriptLogic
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
		airplaneController.CurrentFlyingSystem.DisablePitchControlSurfaces(ControlSurface.Side.LEFT);
	}

	[FriendlyName("Disable Right")]
	public void DisableRight([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentFlyingSystem.DisablePitchControlSurfaces(ControlSurface.Side.RIGHT);
	}

	[FriendlyName("Disable Center")]
	public void DisableCenter([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentFlyingSystem.DisablePitchControlSurfaces(ControlSurface.Side.CENTER);
	}

	/// <summary>
	/// True only when both the controller and its CurrentFlyingSystem are non-null, which each
	/// input needs before calling into the flying system.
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
