using UnityEngine;

/// <summary>A wing part, carried by the yaw control surfaces: the angle of its tip.</summary>
public class Wing : PropertiesCache
{
	#region Variables
	[SerializeField]
	private float wingTipAngle;
	#endregion

	#region Properties
	public float WingTipAngle
	{
		get
		{
			return wingTipAngle;
		}
		set
		{
			wingTipAngle = value;
		}
	}
	#endregion
}
