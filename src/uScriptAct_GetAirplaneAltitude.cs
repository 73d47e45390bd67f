/*
 * Reads AltitudeInFeets from the airplane's current flying system into the altitude output.
 */
using UnityEngine;

[FriendlyName("Get Airplane Altitude")]
[NodePath("Actions/Get Gameplay Values")]
public class uScriptAct_GetAirplaneAltitude : uScriptLogic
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
	public void In([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Airplane Altitude")] out float airplaneAltitude)
	{
		// The out parameter must be assigned on every path. A missing controller or flying system
		// therefore reports 0 feet.
		if (airplaneController == null || airplaneController.CurrentFlyingSystem == null)
		{
			airplaneAltitude = 0.0f;
			return;
		}
		
		airplaneAltitude = airplaneController.CurrentFlyingSystem.AltitudeInFeets;
	}
}
