/*
 * Applies one efficiency value to SetAllWheelBrakeEfficiency on the airplane's current brake
 * system.
 */
using UnityEngine;

[FriendlyName("Set Wheel Brakes Efficiency")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_SetWheelBrakesEfficiency : uScriptLogic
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
	public void In([FriendlyName("Wheel Brakes Efficiency")] float efficiency, [FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return;
		}
		
		// A missing brake system ends the call. The efficiency value is forwarded without
		// clamping.
		if (airplaneController.CurrentBrakeSystem == null)
		{
			return;
		}
		
		airplaneController.CurrentBrakeSystem.SetAllWheelBrakeEfficiency(efficiency);
	}
}
