/*
 * Calls SetAllEnginesBrokenStatus on the airplane's current throttle system. The call is skipped
 * when either the controller or its throttle system is null.
 */
using UnityEngine;

[FriendlyName("Broke All Engines")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_BrokeAllEngines : uScriptLogic
{
	/// <summary>
	/// Returns true unconditionally, so Out reads true even when In exits early.
	/// </summary>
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

		if (airplaneController.CurrentThrottleSystem == null)
		{
			return;
		}

		airplaneController.CurrentThrottleSystem.SetAllEnginesBrokenStatus();
	}
}
