/*
 * Calls SetAnalogDisplayMode on the given controller, and ignores a null controller.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Set Analog Display Mode")]
public class uScriptAct_SetAnalogDisplayMode : uScriptLogic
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

		airplaneController.SetAnalogDisplayMode();
	}
}
