/*
 * Reads CurrentHeadingInDegrees from the airplane's current flying system into the heading output.
 */
using UnityEngine;

[FriendlyName("Get Airplane Heading")]
[NodePath("Actions/Get Gameplay Values")]
public class uScriptAct_GetAirplaneHeading : uScriptLogic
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
	public void In([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Airplane Heading")] out float airplaneHeading)
	{
		// Every path must assign the out value. A null controller or flying system yields 0
		// degrees.
		if (airplaneController == null || airplaneController.CurrentFlyingSystem == null)
		{
			airplaneHeading = 0.0f;
			return;
		}
		
		airplaneHeading = airplaneController.CurrentFlyingSystem.CurrentHeadingInDegrees;
	}
}
