/// <summary>The airplane's wheel brakes.</summary>
public class BrakeSystem : AirplaneSystem
{
	#region Properties
	/// <summary>
	/// Once set, no method in this class clears it.
	/// </summary>
	public bool IsDisabledWheelBrakes { get; private set; }
	/// <summary>
	/// Starts at 1 and holds whatever value SetAllWheelBrakeEfficiency last stored, as given.
	/// </summary>
	public float WheelBrakesEfficiency { get; private set; } = 1f;
	#endregion

	#region Methods
	public void DisableAllWheelBrakes()
	{
		IsDisabledWheelBrakes = true;
	}
	public void SetAllWheelBrakeEfficiency(float efficiency)
	{
		WheelBrakesEfficiency = efficiency;
	}
	#endregion
}
