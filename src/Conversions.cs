/// <summary>Unit conversions of the flight values.</summary>
public static class Conversions
{
	#region Constants
	private const float FeetsInMeter = 3.28084f;
	private const float KnotsInMeterPerSecond = 1.943844f;
	#endregion

	#region Methods
	/// <summary>Meters to feet.</summary>
	public static float ConvertMetersToFeets(float meters)
	{
		return meters * FeetsInMeter;
	}

	/// <summary>Feet to meters.</summary>
	public static float ConvertFeetsToMeters(float feets)
	{
		return feets / FeetsInMeter;
	}

	/// <summary>Meters per second to knots.</summary>
	public static float ConvertMetersPerSecondToKnots(float metersPerSecond)
	{
		return metersPerSecond * KnotsInMeterPerSecond;
	}
	#endregion
}
