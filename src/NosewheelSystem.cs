/// <summary>The airplane's nosewheel steering.</summary>
public class NosewheelSystem : AirplaneSystem
{
	#region Properties
	public bool IsDisabledNosewheelSystem { get; private set; }
	#endregion

	#region Methods
	/// <summary>
	/// Sets the flag for good; nothing in this class clears it.
	/// </summary>
	public void DisableNosewheelSystem()
	{
		IsDisabledNosewheelSystem = true;
	}
	#endregion
}
