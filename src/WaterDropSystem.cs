/// <summary>The airplane's water tank, dropped on fires.</summary>
public class WaterDropSystem : AirplaneSystem
{
	#region Properties
	public bool IsEnabledWaterDropSystem { get; private set; }
	#endregion

	#region Methods
	public void EnableWaterDropSystem()
	{
		IsEnabledWaterDropSystem = true;
	}
	#endregion
}
