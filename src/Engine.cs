/// <summary>An engine of the airplane, and its failures.</summary>
public class Engine
{
	#region Properties
	public bool IsBroken { get; private set; }
	public bool IsDisabled { get; private set; }
	/// <summary>
	/// Starts at 1; SetEfficiency stores the value as given.
	/// </summary>
	public float Efficiency { get; private set; } = 1f;
	#endregion

	#region Methods
	public void SetBrokenStatus()
	{
		IsBroken = true;
	}
	public void Disable()
	{
		IsDisabled = true;
	}
	public void SetEfficiency(float efficiency)
	{
		Efficiency = efficiency;
	}
	/// <summary>
	/// Clears only the broken flag; IsDisabled and Efficiency stay as they are.
	/// </summary>
	public void Repair()
	{
		IsBroken = false;
	}
	#endregion
}
