/*
 * Sets the efficiency of the engine at the given index through the airplane's current throttle
 * system.
 */
using UnityEngine;

[FriendlyName("Set Engine Efficiency")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_SetEngineEfficiency : uScriptLogic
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
	public void In([FriendlyName("Engine index")] int engineIndex, [FriendlyName("Engine Efficiency")] float efficiency, [FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		// A null controller or throttle system stops the call. The index and efficiency are passed
		// on unchanged.
		if (airplaneController == null || airplaneController.CurrentThrottleSystem == null)
		{
			return;
		}
		
		airplaneController.CurrentThrottleSystem.SetEngineEfficiency(engineIndex, efficiency);
	}
}
