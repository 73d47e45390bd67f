using UnityEngine;

/// <summary>A rudder pedal of the cockpit: it tilts with the yaw force.</summary>
public class RudderPedal : PropertiesCache
{
	#region Variables
	[SerializeField, Tooltip("Wychylenie pedalu w stopniach przy pelnej sile Yaw; ujemne dla pedalu po drugiej stronie.")]
	private float maxPedalAngle = 15f;
	#endregion

	#region Methods
	public void SetRudderDeflection(float deflection)
	{
		transform.localRotation = Quaternion.Euler(deflection * maxPedalAngle, 0f, 0f);
	}
	#endregion
}
