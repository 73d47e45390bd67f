/*
 * Turns the yoke model from the stored roll and pitch amounts. Each setter rebuilds the whole
 * rotation from both amounts, so setting one axis keeps the other.
 */
using UnityEngine;

/// <summary>The cockpit's yoke: it turns and tilts with the roll and pitch forces.</summary>
public class Yoke : PropertiesCache
{
	#region Variables
	[SerializeField, Tooltip("Obrot wolantu w stopniach przy pelnej sile Roll.")]
	private float maxRollAngle = 90f;
	[SerializeField, Tooltip("Pochylenie wolantu w stopniach przy pelnej sile Pitch.")]
	private float maxPitchAngle = 15f;
	#endregion

	#region Properties
	private float RollAmount { get; set; }
	private float PitchAmount { get; set; }
	#endregion

	#region Methods
	public void SetRollAmount(float amount)
	{
		RollAmount = amount;
		Turn();
	}
	public void SetPitchAmount(float amount)
	{
		PitchAmount = amount;
		Turn();
	}
	private void Turn()
	{
		// Example: roll 0.5 and pitch 1 with the defaults give -15 degrees about X and -45 about
		// Z.
		transform.localRotation = Quaternion.Euler(-PitchAmount * maxPitchAngle, 0f, -RollAmount * maxRollAngle);
	}
	#endregion
}
