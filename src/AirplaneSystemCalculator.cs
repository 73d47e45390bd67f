using UnityEngine;

/// <summary>The autopilots' arithmetic.</summary>
public static class AirplaneSystemCalculator
{
	#region Methods
	/// <summary>The signed turn from the current heading to the target, in -180..180 degrees.</summary>
	public static float GetHeadingDifference(float targetHeading, float currentHeading)
	{
		return Mathf.DeltaAngle(currentHeading, targetHeading);
	}

	/// <summary>Counts the time left down by the frame's time while the difference is within the
	/// tolerance; otherwise starts it again at timeToStabilize.</summary>
	public static float UpdateLeftTimeRelativeToTheDifference(float difference, float tolerance, float timeLeft, float timeToStabilize)
	{
		if (Mathf.Abs(difference) <= tolerance)
		{
			return timeLeft - Time.deltaTime;
		}
		return timeToStabilize;
	}

	/// <summary>While the bank is past maxRoll, the full force turns back against it; otherwise the
	/// force is returned unchanged.</summary>
	public static float ChangeForceIfOutOfMaxValue(float currentRoll, float maxRoll, float maxForce, float force)
	{
		if (Mathf.Abs(currentRoll) > maxRoll)
		{
			return maxForce * Mathf.Sign(currentRoll);
		}
		return force;
	}

	/// <summary>Draws the current and the target heading from the airplane.</summary>
	public static void DrawDebugHeadingDirections(Transform airplane, float currentHeading, float targetHeading)
	{
		Debug.DrawRay(airplane.position, Quaternion.Euler(0f, currentHeading, 0f) * Vector3.forward);
		Debug.DrawRay(airplane.position, Quaternion.Euler(0f, targetHeading, 0f) * Vector3.forward);
	}

	/// <summary>Draws the way from the current altitude to the target one.</summary>
	public static void DrawDebugAltitudeDirections(Transform airplane, float currentAltitude, float targetAltitude)
	{
		Debug.DrawRay(airplane.position, new Vector3(0f, targetAltitude - currentAltitude, 0f));
	}
	#endregion
}
