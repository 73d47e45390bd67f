/*
 * Offers Enable and Disable inputs that call EnableAirplaneController or DisableAirplaneController
 * on the given controller. A null controller is ignored. No subsystem is checked, because both
 * calls go to the controller itself.
 */
using UnityEngine;

[FriendlyName("Set Airplane Controller State")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_SetAirplaneControllerState : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("Enable")]
	public void Enable([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return;
		}
		
		airplaneController.EnableAirplaneController();
	}

	[FriendlyName("Disable")]
	public void Disable([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return;
		}
		
		airplaneController.DisableAirplaneController();
	}
}
