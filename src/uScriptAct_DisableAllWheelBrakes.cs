/*
 * Calls DisableAllWheelBrakes on the airplane's current brake system, and skips the call when the
 * controller or its brake system is null.
 */
using UnityEngine;

[FriendlyName("Disable All Wheel Brakes")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_DisableAllWheelBrakes : uScriptLogic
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
	public void In([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return;
		}

		// The brake system is checked separately, so a missing one ends the call instead of being
		// dereferenced.
		if (airplaneController.CurrentBrakeSystem == null)
		{
			return;
		}

		airplaneController.CurrentBrakeSystem.DisableAllWheelBrakes();
	}
}
