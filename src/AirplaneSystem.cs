using UnityEngine;

/// <summary>Base of the airplane's systems: the AirplaneController above it, and the flight values
/// measured from the airplane's transform frame by frame.</summary>
public class AirplaneSystem : PropertiesCache
{
	#region Properties
	/// <summary>The airplane this system belongs to.</summary>
	public AirplaneController Owner { get; private set; }
	public float AltitudeInMeters
	{
		get
		{
			return Owner.transform.position.y;
		}
	}
	public float AltitudeInFeets
	{
		get
		{
			return Conversions.ConvertMetersToFeets(AltitudeInMeters);
		}
	}
	/// <summary>0..360 degrees.</summary>
	public float CurrentHeadingInDegrees
	{
		get
		{
			return Owner.transform.eulerAngles.y;
		}
	}
	/// <summary>-180..180 degrees; positive is nose down.</summary>
	public float CurrentPitchValue
	{
		get
		{
			return Mathf.DeltaAngle(0f, Owner.transform.eulerAngles.x);
		}
	}
	/// <summary>-180..180 degrees; positive is a bank to the left.</summary>
	public float CurrentRollValue
	{
		get
		{
			return Mathf.DeltaAngle(0f, Owner.transform.eulerAngles.z);
		}
	}
	public float SpeedInKnots { get; private set; }
	/// <summary>Feet per minute.</summary>
	public float RateOfClimb { get; private set; }
	/// <summary>1 while the rate of climb grows, -1 while it falls, 0 while it holds.</summary>
	public float RateOfClimbChangingDirection { get; private set; }
	private Vector3 LastPosition { get; set; }
	#endregion

	#region Unity Methods
	protected override void Start()
	{
		base.Start();
		Owner = GetComponentInParent<AirplaneController>();
		LastPosition = Owner.transform.position;
	}
	protected override void Update()
	{
		base.Update();
		Vector3 position = Owner.transform.position;
		SpeedInKnots = Conversions.ConvertMetersPerSecondToKnots(Vector3.Distance(position, LastPosition) / Time.deltaTime);
		float rateOfClimb = Conversions.ConvertMetersToFeets(position.y - LastPosition.y) / Time.deltaTime * 60f;
		RateOfClimbChangingDirection = System.Math.Sign(rateOfClimb - RateOfClimb);
		RateOfClimb = rateOfClimb;
		LastPosition = position;
	}
	#endregion
}
