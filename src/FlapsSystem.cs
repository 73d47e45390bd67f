/// <summary>The airplane's flaps.</summary>
public class FlapsSystem : AirplaneSystem
{
	#region Properties
	public bool IsDisabledFlapsSystem { get; private set; }
	#endregion

	#region Methods
	/// <summary>
	/// One-way: this class has no method to enable the flaps again.
	/// </summary>
	public void DisableFlapsSystem()
	{
		IsDisabledFlapsSystem = true;
	}
	#endregion
}
