/*
 * Reports a stall while the speed that AirplaneSystem measures each frame from position change is
 * below the Inspector threshold.
 */
using UnityEngine;

/// <summary>The airplane's warnings.</summary>
public class WarningSystem : AirplaneSystem
{
	#region Variables
	[SerializeField, Tooltip("Predkosc w wezlach, ponizej ktorej samolot traci sile nosna.")]
	private float stallSpeedInKnots = 60f;
	#endregion

	#region Properties
	public bool IsPlaneInStall
	{
		get
		{
			return SpeedInKnots < stallSpeedInKnots;
		}
	}
	#endregion
}
