/*
 * Deflects one control surface by replacing its local rotation with the force times its maximum
 * angle and efficiency. The Side setting flips the sign of the roll force for right-side surfaces.
 * Yaw turns the surface about its local Y axis, while roll and pitch turn it about X. Once
 * disabled, the surface keeps its last angle and rotation, because Deflect returns early.
 */
using UnityEngine;

/// <summary>A movable surface of the airplane (aileron, elevator, rudder): the flying system's
/// forces deflect it.</summary>
public class ControlSurface : PropertiesCache
{
	#region Types
	public enum Side
	{
		LEFT,
		RIGHT,
		CENTER
	}
	#endregion

	#region Variables
	/// <summary>
	/// Read only by SetRollAxis; LEFT and CENTER both pass the force through unchanged.
	/// </summary>
	[SerializeField]
	private Side side = Side.CENTER;
	/// <summary>
	/// AirplaneController reads these axis flags to sort the surface into the flying system's
	/// lists.
	/// </summary>
	[SerializeField, Tooltip("Lotka: obraca samolot w osi Roll.")]
	private bool isRollAxis;
	[SerializeField, Tooltip("Ster wysokosci: obraca samolot w osi Pitch.")]
	private bool isPitchAxis;
	[SerializeField, Tooltip("Ster kierunku: obraca samolot w osi Yaw.")]
	private bool isYawAxis;
	/// <summary>
	/// Example: force 0.5 with the default 20 and efficiency 1 gives 10 degrees; with efficiency
	/// 0.5 it gives 5.
	/// </summary>
	[SerializeField, Tooltip("Maksymalne wychylenie w stopniach, przy pelnej sile.")]
	private float maxDeflectionAngle = 20f;
	#endregion

	#region Properties
	public Side CurrentSide
	{
		get
		{
			return side;
		}
	}
	public bool IsRollAxis
	{
		get
		{
			return isRollAxis;
		}
	}
	public bool IsPitchAxis
	{
		get
		{
			return isPitchAxis;
		}
	}
	public bool IsYawAxis
	{
		get
		{
			return isYawAxis;
		}
	}
	/// <summary>Degrees: the force times the max angle and the efficiency.</summary>
	public float CurrentDeflectionAngle { get; private set; }
	/// <summary>
	/// Set by SetDisabledStatus and never cleared here.
	/// </summary>
	private bool IsDisabled { get; set; }
	private float CurrentDeflectionEfficiency { get; set; } = 1f;
	#endregion

	#region Methods
	public void SetRollAxis(float force)
	{
		// The two roll sides deflect opposite ways.
		Deflect(CurrentSide == Side.RIGHT ? -force : force, false);
	}
	public void SetPitchAxis(float force)
	{
		Deflect(force, false);
	}
	public void SetYawAxis(float force)
	{
		Deflect(force, true);
	}
	/// <summary>The surface jams where it is.</summary>
	public void SetDisabledStatus()
	{
		IsDisabled = true;
	}
	public void SetCurrentDeflectionEfficiency(float efficiency)
	{
		CurrentDeflectionEfficiency = efficiency;
	}
	/// <summary>
	/// Builds a rotation about one axis only, so each call overwrites any angle on the other local
	/// axes.
	/// </summary>
	private void Deflect(float force, bool isAroundVerticalAxis)
	{
		if (IsDisabled)
		{
			return;
		}
		// The force is not clamped here, so a force of 1.5 with 20 degrees gives 30 degrees.
		CurrentDeflectionAngle = force * maxDeflectionAngle * CurrentDeflectionEfficiency;
		transform.localRotation = isAroundVerticalAxis ? Quaternion.Euler(0f, CurrentDeflectionAngle, 0f) : Quaternion.Euler(CurrentDeflectionAngle, 0f, 0f);
	}
	#endregion
}
