/*
 * Forwards one efficiency value to SetAllEnginesEfficiency on the airplane's current throttle
 * system.
 */
using UnityEngine;

[FriendlyName("Set All Engines Efficiency")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_SetAllEnginesEfficiency : uScriptLogic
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
	public void In([FriendlyName("Engine Efficiency")] float efficiency, [FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		// Both null cases share one condition, and either ends the call with no change. The value
		// is not clamped here.
		if (airplaneController == null || airplaneController.CurrentThrottleSystem == null)
		{
			return;
		}
		
		airplaneController.CurrentThrottleSystem.SetAllEnginesEfficiency(efficiency);
	}
}
