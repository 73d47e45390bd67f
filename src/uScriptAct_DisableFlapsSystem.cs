/*
 * Calls DisableFlapsSystem on the airplane's current flaps system. The node does nothing when the
 * controller or its flaps system is null.
 */
using UnityEngine;

[FriendlyName("Disable Flaps System")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_DisableFlapsSystem : uScriptLogic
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

		// This second guard keeps the final line from dereferencing a null flaps system.
		if (airplaneController.CurrentFlapsSystem == null)
		{
			return;
		}

		airplaneController.CurrentFlapsSystem.DisableFlapsSystem();
	}
}
