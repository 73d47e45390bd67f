/*
 * Finds the airplane's systems among its children once in Start and keeps them as properties. It
 * then gives the flying system its control surfaces, sorted by axis, along with the yokes and
 * rudder pedals. Each lookup takes the first matching component found on this object or below it,
 * and leaves the property null when there is none. A system added after Start is never seen. The
 * class also holds the enable, crash and analog-display flags, and sets the crash flag itself in
 * Update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>The airplane's root: finds its systems among its children, hands the flying system its
/// control surfaces, yokes and rudder pedals, and holds the airplane's state.</summary>
public class AirplaneController : PropertiesCache
{
	#region Variables
	/// <summary>
	/// Set only in the Inspector; HaveEnableAutopilots reads it and nothing in this class changes
	/// it.
	/// </summary>
	[SerializeField, Tooltip("Czy samolot ma autopiloty kierunku i wysokosci.")]
	private bool haveEnableAutopilots;
	#endregion

	#region Properties
	public bool HaveEnableAutopilots
	{
		get
		{
			return haveEnableAutopilots;
		}
	}
	public FlyingSystem CurrentFlyingSystem { get; private set; }
	public ThrottleSystem CurrentThrottleSystem { get; private set; }
	public BrakeSystem CurrentBrakeSystem { get; private set; }
	public FlapsSystem CurrentFlapsSystem { get; private set; }
	public LandingGearSystem CurrentLandingGearSystem { get; private set; }
	public NosewheelSystem CurrentNosewheelSystem { get; private set; }
	public WaterDropSystem CurrentWaterDropSystem { get; private set; }
	public WarningSystem CurrentWarningSystem { get; private set; }
	public FuelReceiverController CurrentFuelReceiverController { get; private set; }
	public bool IsAirplaneControllerDisabled { get; private set; }
	/// <summary>
	/// Set by Update and never cleared by any method here.
	/// </summary>
	public bool IsAirplaneCrashed { get; private set; }
	/// <summary>The cockpit shows analog instruments.</summary>
	public bool IsAnalogDisplayMode { get; private set; }
	#endregion

	#region Methods
	public void EnableAirplaneController()
	{
		IsAirplaneControllerDisabled = false;
	}
	public void DisableAirplaneController()
	{
		IsAirplaneControllerDisabled = true;
	}
	public void SetAnalogDisplayMode()
	{
		// One-way: no method in this class sets the analog mode back to false.
		IsAnalogDisplayMode = true;
	}
	#endregion

	#region Unity Methods
	/// <summary>The systems are found here, after every child exists and before the first Update.</summary>
	protected override void Start()
	{
		// base.Start runs first, then the lookups.
		base.Start();
		CurrentFlyingSystem = GetComponentInChildren<FlyingSystem>();
		CurrentThrottleSystem = GetComponentInChildren<ThrottleSystem>();
		CurrentBrakeSystem = GetComponentInChildren<BrakeSystem>();
		CurrentFlapsSystem = GetComponentInChildren<FlapsSystem>();
		CurrentLandingGearSystem = GetComponentInChildren<LandingGearSystem>();
		CurrentNosewheelSystem = GetComponentInChildren<NosewheelSystem>();
		CurrentWaterDropSystem = GetComponentInChildren<WaterDropSystem>();
		CurrentWarningSystem = GetComponentInChildren<WarningSystem>();
		CurrentFuelReceiverController = GetComponentInChildren<FuelReceiverController>();
		// Only the flying system is null-checked here; the other Current properties may stay null
		// and callers must check them.
		if (CurrentFlyingSystem != null)
		{
			// A single scan of the children is shared by the three axis filters below.
			List<ControlSurface> controlSurfaces = new List<ControlSurface>(GetComponentsInChildren<ControlSurface>());
			// A surface marked on several axes lands in each matching list, so one surface can be
			// driven by more than one axis; a surface marked on none is left out.
			CurrentFlyingSystem.ControlSurfacesRollCollection = controlSurfaces.FindAll(controlSurface => controlSurface.IsRollAxis);
			CurrentFlyingSystem.ControlSurfacesPitchCollection = controlSurfaces.FindAll(controlSurface => controlSurface.IsPitchAxis);
			CurrentFlyingSystem.ControlSurfacesYawCollection = controlSurfaces.FindAll(controlSurface => controlSurface.IsYawAxis);
			// Copies the arrays into new lists, so the flying system's collections are separate
			// from the lookup results.
			CurrentFlyingSystem.YokesCollection = new List<Yoke>(GetComponentsInChildren<Yoke>());
			CurrentFlyingSystem.RudderPedalsCollection = new List<RudderPedal>(GetComponentsInChildren<RudderPedal>());
		}
	}
	protected override void Update()
	{
		base.Update();
		// The ground lies at height 0: an airplane below it has hit the ground.
		if (transform.position.y < 0f)
		{
			// The flag stays true even if the airplane climbs back above 0.
			IsAirplaneCrashed = true;
		}
	}
	#endregion
}
