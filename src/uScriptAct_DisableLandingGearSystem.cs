/*
 * Exposes three inputs, each disabling one landing gear function on the airplane's current landing
 * gear system: toggle, gear up and gear down. Each input first runs IsSystemCorrect. A null
 * controller or a null landing gear system therefore makes any of the three inputs do nothing.
 */
using UnityEngine;

[FriendlyName("Disable Landing Gear System")]
[NodePath("Actions/Airplane/System Failure")]
public class uScriptAct_DisableLandingGearSystem : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("Disable Toggle Gear")]
	public void DisableToggleGear([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentLandingGearSystem.DisableToggleGear();
	}

	[FriendlyName("Disable Gear Up")]
	public void DisableGearUp([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentLandingGearSystem.DisableGearUp();
	}

	[FriendlyName("Disable Gear Down")]
	public void DisableGearDown([FriendlyName("Airplane Controller")] AirplaneController airplaneController)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}
		airplaneController.CurrentLandingGearSystem.DisableGearDown();
	}

	/// <summary>
	/// Returns false for a null controller or a null CurrentLandingGearSystem. Callers dereference
	/// that system right after a true result.
	/// </summary>
	private bool IsSystemCorrect(AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return false;
		}
		
		if (airplaneController.CurrentLandingGearSystem == null)
		{
			return false;
		}
		return true;
	}
}
