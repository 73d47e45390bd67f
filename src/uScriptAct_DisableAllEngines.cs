/*
 * Calls DisableAllEngines on the airplane's current throttle system. A null controller or a null
 * throttle system turns the node into a no-op.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Disable All Engines")]
public class uScriptAct_DisableAllEngines : uScriptLogic
{
	/// <summary>
	/// Always true, whether or not In reached the throttle system.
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

		airplaneController.CurrentThrottleSystem.DisableAllEngines();
	}
}
