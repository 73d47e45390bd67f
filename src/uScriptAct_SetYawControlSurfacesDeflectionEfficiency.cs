/*
 * Sets the deflection efficiency of the yaw control surfaces on one side of the airplane's current
 * flying system. Each input, left, right or center, supplies its own ControlSurface.Side to the
 * same flying system method. All inputs share IsSystemCorrect, so a null controller or flying
 * system makes the node do nothing.
 */
using UnityEngine;

[NodePath("Actions/Airplane/System Failure")]
[FriendlyName("Set Yaw Control Surfaces Deflection Efficiency")]
public class uScriptAct_SetYawControlSurfacesDeflectionEfficiency : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("Set Left Deflection Efficiency")]
	public void SetLeftDeflectionEfficiency([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Deflection Efficiency Value")] float deflectionEfficiencyValue)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}

		// The value is passed straight through, with no clamping here.
		airplaneController.CurrentFlyingSystem.SetYawControlSurfacesDeflectionEfficiency(
			ControlSurface.Side.LEFT,
			deflectionEfficiencyValue);
	}

	[FriendlyName("Set Right Deflection Efficiency")]
	public void SetRightDeflectionEfficiency([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Deflection Efficiency Value")] float deflectionEfficiencyValue)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}

		airplaneController.CurrentFlyingSystem.SetYawControlSurfacesDeflectionEfficiency(
			ControlSurface.Side.RIGHT,
			deflectionEfficiencyValue);
	}

	[FriendlyName("Set Center Deflection Efficiency")]
	public void SetCenterDeflectionEfficiency([FriendlyName("Airplane Controller")] AirplaneController airplaneController, [FriendlyName("Deflection Efficiency Value")] float deflectionEfficiencyValue)
	{
		if (!IsSystemCorrect(airplaneController)) {
			return;
		}

		airplaneController.CurrentFlyingSystem.SetYawControlSurfacesDeflectionEfficiency(
			ControlSurface.Side.CENTER,
			deflectionEfficiencyValue);
	}

	/// <summary>
	/// True only when the controller and its CurrentFlyingSystem both exist, the two references
	/// each input dereferences.
	/// </summary>
	private bool IsSystemCorrect(AirplaneController airplaneController)
	{
		if (airplaneController == null)
		{
			return false;
		}
		
		if (airplaneController.CurrentFlyingSystem == null)
		{
			return false;
		}
		return true;
	}
}
