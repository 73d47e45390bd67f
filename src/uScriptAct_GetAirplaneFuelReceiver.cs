using UnityEngine;

[FriendlyName("Get Airplane Fuel Receiver")]
[NodePath("Actions/Get Gameplay Values")]
public class uScriptAct_GetAirplaneFuelReceiver : uScriptLogic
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
	public void In([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Airplane Fuel Receiver")] out GameObject airplaneFuelReceiver)
	{
		// A missing controller or fuel receiver yields a null GameObject. Downstream nodes must accept null.
		if (airplaneController == null || airplaneController.CurrentFuelReceiverController == null)
		{
			airplaneFuelReceiver = null;
			return;
		}
		
		airplaneFuelReceiver = airplaneController.CurrentFuelReceiverController.gameObject;
	}
}
