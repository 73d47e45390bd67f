/*
 * Calls DisableNosewheelSystem on the airplane's current nosewheel system, and returns silently
 * when the controller or that system is null.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Disable Nosewheel System")]
public class uScriptAct_DisableNosewheelSystem : uScriptLogic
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

		// Checked after the controller so the property read itself cannot fail.
		if (airplaneController.CurrentNosewheelSystem == null)
		{
			return;
		}

		airplaneController.CurrentNosewheelSystem.DisableNosewheelSystem();
	}
}
