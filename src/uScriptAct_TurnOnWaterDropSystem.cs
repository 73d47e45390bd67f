/*
 * Calls EnableWaterDropSystem on the airplane's current water drop system. The call is skipped
 * when the controller or that system is null.
 */
using UnityEngine;

[FriendlyName("Turn On Water Drop System")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_TurnOnWaterDropSystem : uScriptLogic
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
		
		// The system is checked apart from the controller so a missing one ends the call rather
		// than being dereferenced.
		if (airplaneController.CurrentWaterDropSystem == null)
		{
			return;
		}

		airplaneController.CurrentWaterDropSystem.EnableWaterDropSystem();
	}
}
