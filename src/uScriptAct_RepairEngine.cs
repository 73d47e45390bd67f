/*
 * Passes an engine index to FixEngineIfHaveBrokenStatus on the airplane's current throttle system.
 * The call is skipped if the controller or throttle system is null.
 */
using UnityEngine;

[FriendlyName("Repair Engine")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_RepairEngine : uScriptLogic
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
		
		// The index is forwarded unchecked, so range handling lies with the throttle system.
		airplaneController.CurrentThrottleSystem.FixEngineIfHaveBrokenStatus(engineIndex);
	}
}
