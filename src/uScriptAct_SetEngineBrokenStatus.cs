/*
 * Calls SetEngineBrokenStatus for one engine index on the airplane's current throttle system. The
 * call is skipped when the controller or throttle system is null.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Set Engine Broken Status")]
public class uScriptAct_SetEngineBrokenStatus : uScriptLogic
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
	public void In([FriendlyName("Engine index")] int engineIndex, [FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return;
		}
		
		if (airplaneController.CurrentThrottleSystem == null)
		{
			return;
		}
		
		// The index reaches the throttle system without any range check in this node.
		airplaneController.CurrentThrottleSystem.SetEngineBrokenStatus(engineIndex);
	}
}
