/// <summary>The airplane's landing gear.</summary>
public class LandingGearSystem : AirplaneSystem
{
	#region Properties
	/// <summary>
	/// Three independent flags, each set by its own method below; none of them is cleared in this
	/// class.
	/// </summary>
	public bool IsDisabledToggleGear { get; private set; }
	public bool IsDisabledGearUp { get; private set; }
	public bool IsDisabledGearDown { get; private set; }
	#endregion

	#region Methods
	public void DisableToggleGear()
	{
		IsDisabledToggleGear = true;
	}
	public void DisableGearUp()
	{
		IsDisabledGearUp = true;
	}
	public void DisableGearDown()
	{
		IsDisabledGearDown = true;
	}
	#endregion
}
