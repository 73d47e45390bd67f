/*
 * Turns pilot input and autopilot targets into roll, pitch and yaw turning forces for an airplane,
 * and each frame pushes them to the control surfaces, yokes and rudder pedals in the assigned
 * collections. The public input methods only store state. Manual input sets a target angle or a
 * raw force through SetManualInputVariables, while SetAutomaticHeading and
 * SetAutomaticAltitudeInFeets switch a ControlMode to AUTOMATIC and store a goal. Unless the plane
 * has crashed, Update runs altitude control (which drives pitch) and then heading control (roll,
 * plus yaw in manual mode), and only then writes the forces out. Most force changes are eased with
 * Mathf.MoveTowards at a rate taken from the speed-dependent AngleAdjustingSpeed curve. Manual
 * input on an axis switches its autopilot off and setting an autopilot target switches it on, each
 * with a GameplayActions notification.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlyingSystem : AirplaneSystem
{
	#region Manual [Variables]
	[Header("OPISY ZMIENNYCH WYSWIETLAJA SIE PO NAJECHANIU NA NIE.")]
	#region Manual's data
	[SerializeField, Tooltip("Jest to stosunek wartosci inputu Pitch (X: 0 do 1), do docelowego kata obrotu Pitch (Y), przykladowy zakres od 0 do 30 stopni."), Header("DANE DO MANUALNEGO LATANIA:"), Space(10)]
	private AnimationCurve manualInputForceToPitchAngle;
	/// <summary>
	/// UpdateAngleTurningForce evaluates this at the absolute gap between target and current pitch
	/// and multiplies MaxTurningForce by the result, so a curve that gives 0 at X = 0 makes the
	/// pitch force fade out as the target is reached.
	/// </summary>
	[SerializeField, Tooltip("Jest to stosunek roznicy, pomiedzy katem aktualnym a docelowym (X: najlepiej jakby byl jak Y ManualInputForceToPitchAngle), do maksymalnej sily wychylenia Pitch (Y)[od 0 do 1]")]
	private AnimationCurve pitchAngleDifferenceToPitchForce;
	/// <summary>
	/// AltitudeManualFlying evaluates this at the absolute RateOfClimb, so X is the absolute rate
	/// of climb and Y is the degrees per second added to the target pitch, in the sign of the rate.
	/// </summary>
	[SerializeField, Tooltip("Jest to wartosc uzywana podczas gdy input pitch wynosi 0, w celu stabilizacji. X - predkosc dostrajania wartosci pitch na sekunde, Y - aktualna wartosc RateOfClimb czyli predkosci zmiany wysokosci. Aby bylo latwiej to wartosc RateOfClimb powinna byc bezwzgledna")]
	private AnimationCurve pitchCorrectionPerSecondToRateOfClimb;
	[Space(5)]
	[SerializeField, Tooltip("Jest to stosunek wartosci inputu Roll (X: 0 do 1), do docelowego kata obrotu Roll (Y), przykladowy zakres od 0 do 40 stopni.")]
	private AnimationCurve manualInputForceToRollAngle;
	/// <summary>
	/// YawManualFlying also uses this curve, where X is the gap between TargetYawAngle and the
	/// current yaw force rather than a roll angle.
	/// </summary>
	[Tooltip("Jest to stosunek, roznicy pomiedzy katem aktualnym a docelowym (X: najlepiej jakby byl jak Y ManualInputForceToRollAngle), do maksymalnej sily wychylenia Roll (Y)[od 0 do 1].")]
	[SerializeField]
	private AnimationCurve rollAngleDifferenceToRollForce;
	#endregion

	#region Automatics's data
	/// <summary>
	/// HeadingAutopilot evaluates this at the absolute heading difference to get the bank angle it
	/// aims for.
	/// </summary>
	[Header("DANE DO AUTOPILOTOW:")]
	[Tooltip("AUTOPILOT KIERUNKU\nX: Roznica pomiedzy aktualnym heading a docelowym heading, ktora jest podawana w stopniach. [przykladowy zakres (0 do 10)]\n Y: Maksymalne wychylenie samolotu Roll, ktore to samolot moze uzyskac, dla danej roznicy heading, rowniez podawane w stopniach. [przykladowy zakres (0 do 30)]")]
	[SerializeField]
	[Space(10)]
	private AnimationCurve maxRollAngleToHeadingDifference;
	[Tooltip("AUTOPILOT KIERUNKU\nX - Roznica pomiedz aktualnym Roll a docelowym Roll, podawana w stopniach [przykladowy zakres (0 do 10), tak jak X w MaxRollAngleToHeadingDifference].\n Y - Wychylenie skrzydel odpowiedzialnych, za skrecanie Roll, dla danej roznicy Roll [od 0 do 1].")]
	[SerializeField]
	private AnimationCurve rollForceToRollAngle;
	/// <summary>
	/// Besides giving the target rate, AltitudeAutopilot divides by the time of this curve's last
	/// key, so the curve needs at least one key and a last key at a non-zero X.
	/// </summary>
	[Space(5)]
	[Tooltip("AUTOPILOT WYSOKOSCI\nX - Roznica pomiedzy aktualnym Altitude a docelowym Altitude, podawana w metrach [przykladowy zakres (0 do 100).\n Y - Aktualna wartosc RateOfClimb jaka ma zachowac samolot, przy danej roznicy altitude (Rate of Climb jest w Stopach na minute).")]
	[SerializeField]
	private AnimationCurve altitudeDifferenceToMinRateOfClimb;
	[SerializeField]
	[Space(10)]
	private bool showDebugLogs = false;
	#endregion

	#region Manual + automatics's data
	/// <summary>
	/// When true, stick input picks a target angle from the curves and the force is steered toward
	/// it. When false, input is written as a raw force, and stabilisation depends on
	/// stabilizePlaneWhenManualAssistanceDisabled and zero input.
	/// </summary>
	[SerializeField]
	[Space(5)]
	[Tooltip("Jezeli jest true to sa brane pod uwage powyzej ustawione ograniczenia wychylenia")]
	private bool isManualAssistanceActive = true;
	[SerializeField]
	[Tooltip("Flaga ta jest brana pod uwage jezeli IsManualAssistanceActive == false. Jezeli jest ona ustawiona na true to samolot bedzie stabilizowany przy zerowym inpucie")]
	private bool stabilizePlaneWhenManualAssistanceDisabled = true;
	[SerializeField]
	[Tooltip("AUTOPILOT KIERUNKU\nWartosc czasu, w ktorej samolot musi miec heading, z dokladnoscia do HeadingDifferenceToSetStabilizedStatus, aby poinformowac uzytkownika o stabilizacji.")]
	private float timeToStabilizeHeading = 2.0f;
	[SerializeField]
	[Tooltip("AUTOPILOT KIERUNKU\nJest to wartosc pomiedzy aktualnym heading a docelowym, po ktorej samolot zaczyna sie stabilizowac.")]
	private float headingDifferenceToStabilize = 1.0f;
	[SerializeField]
	[Tooltip("AUTOPILOT KIERUNKU\nJest to wartosc, przy ktorej samolot, nie bedzie gwaltownie zmienial kierunku, w momencie niewlasciwego przechylenia Roll.")]
	private float headingDifferenceForceSoftDirectionChange = 5.0f;
	/// <summary>
	/// Scales the per-second correction in AltitudeAutopilot. For example, a correction of 3 per
	/// second at 0.2 and 50 fps adds 0.2 × 3 × 0.02 = 0.012 to the autopilot pitch force per frame.
	/// </summary>
	[SerializeField]
	[Tooltip("AUTOPILOT WYSOKOSCI\nWartosc ta wyplywa na wachania ogona samolotu, im mniejsza, tym wolniej sie dostraja i mniej \"macha\" ogonem.")]
	private float rateOfClimbCorrectionSpeed = 0.2f;
	/// <summary>
	/// The accumulated autopilot pitch force is clamped to plus or minus this value; manual pitch
	/// forces are not limited by it.
	/// </summary>
	[Tooltip("AUTOPILOT WYSOKOSCI\nWartosc ta wyplywa na maksymalne wychylenie skrzydel Pitch.")]
	[SerializeField]
	private float altitudeMaxWingTurnForce = 0.4f;
	[SerializeField]
	[Tooltip("AUTOPILOT WYSOKOSCI\nWartosc czasu, w ktorej samolot musi miec altitude, z dokladnoscia do AltitudeDifferenceToSetStabilizedStatus aby poinformowac uzytkownika o stabilizacji.")]
	private float timeToStabilizeAltitude = 2.0f;
	/// <summary>
	/// Read through its property as an absolute value, so a negative entry acts like its magnitude;
	/// headingDifferenceToStabilize is treated the same way.
	/// </summary>
	[Tooltip("AUTOPILOT WYSOKOSCI\nJest to wartosc pomiedzy aktualnym altitude a docelowym, po ktorej samolot zaczyna sie stabilizowac. WARTOSC W METRACH")]
	[SerializeField]
	private float altitudeDifferenceToStabilize = 0.4f;
	#endregion

	#region Life manner
	/// <summary>
	/// Evaluated at SpeedInKnots and multiplied by Time.deltaTime to give the largest change of a
	/// turning force per frame. The default constant of 10 allows 0.2 per frame at 50 fps.
	/// </summary>
	[SerializeField]
	[Space(10)]
	[Header("DANE DO ZACHOWANIA SAMOLOTU:")]
	[Tooltip("Jest predkosc zmiany pozycji skrzydel dla danej predkosci samolotu, aby nie bylo skokow, tylko plynne przejscia. W stopniach na sekunde. Y - to predkosc zmiany pozycji skrzydel, X - predkosc samolotu w notach da ktorej jest dana predkosc skrzydel")]
	private AnimationCurve angleAdjustingSpeed = AnimationCurve.Linear(0, 10, 1, 10);
	[Tooltip("Jezeli jest true to angle adjusting speed bedzie wplywac na pitch. Dziala tylko w momencie gdy stabilizacje sa wylaczone.")]
	[SerializeField]
	private bool isAngleAdjustingSpeedUsedOnPitchWithoutStabilization = true;
	[SerializeField]
	[Tooltip("Jezeli jest true to angle adjusting speed bedzie wplywac na roll. Dziala tylko w momencie gdy stabilizacje sa wylaczone.")]
	private bool isAngleAdjustingSpeedUsedOnRollWithoutStabilization = true;
	[SerializeField]
	[Tooltip("Jezeli jest true to angle adjusting speed bedzie wplywac na yaw. Dziala tylko w momencie gdy stabilizacje sa wylaczone.")]
	private bool isAngleAdjustingSpeedUsedOnYawWithoutStabilization = true;
	/// <summary>
	/// Inclusive dead zone: any input whose absolute value is at or below this becomes exactly 0,
	/// and SetManualInputVariables relies on that exact 0 to request stabilisation.
	/// </summary>
	[Tooltip("Wartosc ponizej ktorej input jest ignorowany.")]
	[SerializeField]
	private float inputSignalInaccuracy = 0.001f;
	[SerializeField, Tooltip("Minimalna wysokosc wyswietlana w autopilocie dla danego samolotu")]
	private float minAirplaneAltitude = 500f;
	/// <summary>
	/// Compared against AltitudeInFeets, so it is in feet. At or above it, pitch input is refused
	/// and the manual pitch target is pinned to targetPitchAngleIfWrongAltitude.
	/// </summary>
	[SerializeField, Tooltip("Maksymalna mozliwa do osiagniecia wysokosc danego samolotu, powyzej ten wysokosci samolot nie jest w stanie poleciec, oraz taka wysokosc jest wysiwetlana jako maksymalna na autopilocie.")]
	private float maxAirplaneAltitude = 35000f;
	[SerializeField]
	private float nearMaxAirplaneAltitude = 30000f;
	[Tooltip("Jest to kat nachylenia jaki samolot osiągnie jeżeli gracz wyleci za wysoko.")]
	[SerializeField]
	private float targetPitchAngleIfWrongAltitude = 10f;
	#endregion
	#endregion
	#region Manual [Properties]
	/// <summary>
	/// Assigned from outside. Update iterates these five lists every frame, so all of them must be
	/// set before the first Update or the foreach loops throw.
	/// </summary>
	public List<RudderPedal> RudderPedalsCollection { get; set; }
	public List<Yoke> YokesCollection { get; set; }
	public List<ControlSurface> ControlSurfacesRollCollection { get; set; }
	public List<ControlSurface> ControlSurfacesPitchCollection { get; set; }
	public List<ControlSurface> ControlSurfacesYawCollection { get; set; }
	/// <summary>
	/// The single stored target altitude; the feet property converts through Conversions on every
	/// read and write.
	/// </summary>
	public float TargetAltitudeInMeters { get; private set; }
	public float TargetAltitudeInFeets
	{
		get
		{
			return Conversions.ConvertMetersToFeets(TargetAltitudeInMeters);
		}
		private set
		{
			TargetAltitudeInMeters = Conversions.ConvertFeetsToMeters(value);
		}
	}
	/// <summary>
	/// Stored exactly as passed to SetAutomaticHeading with no normalisation here; the signed
	/// difference comes from AirplaneSystemCalculator.GetHeadingDifference.
	/// </summary>
	public float TargetHeadingInDegrees { get; private set; }
	/// <summary>
	/// Each block flag makes the matching manual input method return at once. BlockRollInput also
	/// stops SetAutomaticHeading, and BlockPitchInput also stops SetAutomaticAltitudeInFeets.
	/// </summary>
	public bool BlockRollInput { get; set; }
	public bool BlockPitchInput { get; set; }
	public bool BlockYawInput { get; set; }

	public float MinAirplaneAltitude
	{
		get
		{
			return minAirplaneAltitude;
		}
	}
	public float MaxAirplaneAltitude
	{
		get
		{
			return maxAirplaneAltitude;
		}
	}
	public float NearMaxAirplaneAltitude
	{
		get
		{
			return nearMaxAirplaneAltitude;
		}
	}

	/// <summary>
	/// The forces published at the end of Update. They change only through MoveTowards steps or
	/// direct assignment in the flying methods.
	/// </summary>
	public float RollTurningForce { get; private set; }
	public float PitchTurningForce { get; private set; }
	public float YawTurningForce { get; private set; }
	/// <summary>
	/// Only ever set to true in this class, and a call for either side raises the flag for the
	/// whole axis.
	/// </summary>
	public bool IsDisabledRollControlSurfaces { get; private set; }
	public bool IsDisabledPitchControlSurfaces { get; private set; }
	public bool IsDisabledYawControlSurfaces { get; private set; }
	/// <summary>
	/// Reflects only the last efficiency call for the axis, whichever side it targeted: below 1
	/// sets it, so a later call with 1 for the other side clears it.
	/// </summary>
	public bool IsRollControlSurfacesDeflectionEfficiency { get; private set; }
	public bool IsPitchControlSurfacesDeflectionEfficiency { get; private set; }
	public bool IsYawControlSurfacesDeflectionEfficiency { get; private set; }
	public bool IsYawControlSurfacesWingTipAngle { get; private set; }
	/// <summary>
	/// Set once altitude reaches MaxAirplaneAltitude and cleared only by
	/// UpdateTargetPitchAngleWhenWrongAltitude; while it is set, IsCorrectAltitude returns false.
	/// </summary>
	public bool IsToBigAltitude { get; private set; }
	private float TargetPitchAngleIfWrongAltitude
	{
		get
		{
			return targetPitchAngleIfWrongAltitude;
		}
	}
	/// <summary>
	/// Targets for the stabilised paths. Assisted manual input writes them through
	/// SetManualInputVariables and the public SetTarget methods overwrite them directly.
	/// TargetYawAngle is compared with the yaw force itself, not with a measured angle.
	/// </summary>
	private float TargetRollAngle { get; set; }
	private float TargetPitchAngle { get; set; }
	private float TargetYawAngle { get; set; }
	/// <summary>
	/// Both start at default(ControlMode), and every switch between AUTOMATIC and MANUAL in this
	/// class is paired with a GameplayActions notification.
	/// </summary>
	private ControlMode HeadingControlMode { get; set; }
	private ControlMode AltitudeControlMode { get; set; }
	private AnimationCurve MaxRollAngleToHeadingDifference
	{
		get
		{
			return this.maxRollAngleToHeadingDifference;
		}
	}
	private AnimationCurve RollForceToRollAngle
	{
		get
		{
			return this.rollForceToRollAngle;
		}
	}
	/// <summary>
	/// Integrator of the altitude autopilot. Nothing in this class resets it, so it carries over
	/// between frames, targets and mode switches, and PitchTurningForce is only eased toward it.
	/// </summary>
	private float AutopilotPitchTurningForce { get; set; }
	private AnimationCurve AngleAdjustingSpeed
	{
		get
		{
			return this.angleAdjustingSpeed;
		}
	}
	private bool IsAngleAdjustingSpeedUsedOnPitchWithoutStabilization
	{
		get
		{
			return this.isAngleAdjustingSpeedUsedOnPitchWithoutStabilization; 
		}
	}

	private bool IsAngleAdjustingSpeedUsedOnRollWithoutStabilization
	{
		get
		{
			return this.isAngleAdjustingSpeedUsedOnRollWithoutStabilization;
		}
	}

	private bool IsAngleAdjustingSpeedUsedOnYawWithoutStabilization
	{
		get
		{
			return this.isAngleAdjustingSpeedUsedOnYawWithoutStabilization; 
		}
	}
	/// <summary>
	/// The heading autopilot and the stabilised paths build their target forces as this value times
	/// a sign and a curve factor.
	/// </summary>
	private float MaxTurningForce
	{
		get
		{
			return InputAction.MaxValue;
		}
	}
	private AnimationCurve ManualInputForceToRollAngle
	{
		get
		{
			return this.manualInputForceToRollAngle;
		}
	}
	private AnimationCurve RollAngleDifferenceToRollForce
	{
		get
		{
			return this.rollAngleDifferenceToRollForce;
		}
	}

	private AnimationCurve ManualInputForceToPitchAngle
	{
		get
		{
			return this.manualInputForceToPitchAngle;
		}
	}
	private AnimationCurve PitchAngleDifferenceToPitchForce
	{
		get
		{
			return this.pitchAngleDifferenceToPitchForce;
		}
	}
	private AnimationCurve PitchCorrectionPerSecondToRateOfClimb
	{
		get
		{
			return this.pitchCorrectionPerSecondToRateOfClimb; 
		}
	}
	private float InputSignalInaccuracy
	{
		get
		{
			return this.inputSignalInaccuracy;
		}
	}

	private AnimationCurve AltitudeDifferenceToMinRateOfClimb
	{
		get
		{
			return this.altitudeDifferenceToMinRateOfClimb;
		}
	}
	private float RateOfClimbCorrectionSpeed
	{
		get
		{
			return this.rateOfClimbCorrectionSpeed;
		}
	}
	private float AltitudeMaxWingTurnForce
	{
		get
		{
			return this.altitudeMaxWingTurnForce;
		}
	}
	/// <summary>
	/// Guard the one-shot stabilized notifications and are cleared whenever a new autopilot target
	/// is accepted.
	/// </summary>
	private bool IsHeadingStabilized { get; set; }
	private bool IsAltitudeStabilized { get; set; }
	private float TimeToStabilizeHeading
	{
		get
		{
			return this.timeToStabilizeHeading;
		}
	}
	private float TimeToStabilizeAltitude
	{
		get
		{
			return this.timeToStabilizeAltitude;
		}
	}
	/// <summary>
	/// Countdown state passed to AirplaneSystemCalculator.UpdateLeftTimeRelativeToTheDifference on
	/// each autopilot frame; a negative result fires the stabilized event.
	/// </summary>
	private float TimeLeftToStabilizeHeading { get; set; }
	private float TimeLeftToStabilizeAltitude { get; set; }
	private float AltitudeDifferenceToStabilize
	{
		get
		{
			return Mathf.Abs(this.altitudeDifferenceToStabilize);
		}
	}
	private float HeadingDifferenceToStabilize
	{
		get
		{
			return Mathf.Abs(this.headingDifferenceToStabilize);
		}
	}
	private float HeadingDifferenceForceSoftDirectionChange
	{
		get
		{
			return this.headingDifferenceForceSoftDirectionChange;
		}
	}
	private bool IsManualAssistanceActive
	{
		get
		{
			return this.isManualAssistanceActive;
		}
		set
		{
			this.isManualAssistanceActive = value;
		}
	}
	private bool StabilizePlaneWhenManualAssistanceDisabled
	{
		get
		{
			return this.stabilizePlaneWhenManualAssistanceDisabled;
		}
		set
		{
			this.stabilizePlaneWhenManualAssistanceDisabled = value;
		}
	}
	/// <summary>
	/// Written only on the unassisted path of SetManualInputVariables. Yaw input and yaw flying
	/// read and write the roll flag too, so the latest roll or yaw input decides for both.
	/// </summary>
	private bool StabilizeRollWhenManualAssistanceIsDisabled { get; set; }
	private bool StabilizePitchWhenManualAssistanceIsDisabled { get; set; }
	/// <summary>
	/// Raw forces used only on the unassisted or stalled paths; while assistance is on they keep
	/// their last value.
	/// </summary>
	private float TargetManualPitchTurningForce { get; set; }
	private float TargetManualRollTurningForce { get; set; }
	private float TargetManualYawTurningForce { get; set; }
	/// <summary>
	/// With no warning system on the owner, the plane is treated as not stalling.
	/// </summary>
	private bool IsPlaneInStall
	{
		get 
		{
			if (Owner.CurrentWarningSystem != null)
			{
				return Owner.CurrentWarningSystem.IsPlaneInStall;
			}
			return false;
		}
	}
	private bool ShowDebugLogs
	{
		get
		{
			return this.showDebugLogs;
		}
	}

	#endregion
	#region Manual [Original Methods]
	/// <summary>
	/// Any call that gets past the blocks switches the heading autopilot off, even one with value
	/// 0. The properties are copied into locals because C# cannot pass properties by ref, and they
	/// are written back afterwards.
	/// </summary>
	public virtual void RollManualInput(float value)
	{
		if (Owner.IsAirplaneControllerDisabled || BlockRollInput)
		{
			return;
		}
		if (HeadingControlMode == ControlMode.AUTOMATIC)
		{
			GameplayActions.Instance.NotifyOnAutoHeadingTurnOff();
			HeadingControlMode = ControlMode.MANUAL;
		}
		float targetAngle = TargetRollAngle;
		float targetTurningForce = TargetManualRollTurningForce;
		bool shouldStabilize = StabilizeRollWhenManualAssistanceIsDisabled;
		SetManualInputVariables(value, ManualInputForceToRollAngle, ref targetAngle, ref targetTurningForce, ref shouldStabilize);
		TargetRollAngle = targetAngle;
		TargetManualRollTurningForce = targetTurningForce;
		StabilizeRollWhenManualAssistanceIsDisabled = shouldStabilize;
	}

	/// <summary>
	/// Refused while the altitude is not correct, so the stick cannot overwrite the pitch target
	/// that UpdateTargetPitchAngleWhenWrongAltitude pins.
	/// </summary>
	public virtual void PitchManualInput(float value)
	{
		if (Owner.IsAirplaneControllerDisabled || BlockPitchInput || !IsCorrectAltitude())
		{
			return;
		}
		if (AltitudeControlMode == ControlMode.AUTOMATIC)
		{
			GameplayActions.Instance.NotifyOnAutoAltitudeTurnOff();
			AltitudeControlMode = ControlMode.MANUAL;
		}
		float targetAngle = TargetPitchAngle;
		float targetTurningForce = TargetManualPitchTurningForce;
		bool shouldStabilize = StabilizePitchWhenManualAssistanceIsDisabled;
		SetManualInputVariables(value, ManualInputForceToPitchAngle, ref targetAngle, ref targetTurningForce, ref shouldStabilize);
		TargetPitchAngle = targetAngle;
		TargetManualPitchTurningForce = targetTurningForce;
		StabilizePitchWhenManualAssistanceIsDisabled = shouldStabilize;
	}

	/// <summary>
	/// Yaw shares the heading mode with roll, so yaw input also ends the heading autopilot.
	/// </summary>
	public virtual void YawManualInput(float value)
	{
		if (Owner.IsAirplaneControllerDisabled || BlockYawInput)
		{
			return;
		}
		if (HeadingControlMode == ControlMode.AUTOMATIC)
		{
			GameplayActions.Instance.NotifyOnAutoHeadingTurnOff();
			HeadingControlMode = ControlMode.MANUAL;
		}
		float targetAngle = TargetYawAngle;
		float targetTurningForce = TargetManualYawTurningForce;
		bool shouldStabilize = StabilizeRollWhenManualAssistanceIsDisabled;
		SetManualInputVariables(value, ManualInputForceToRollAngle, ref targetAngle, ref targetTurningForce, ref shouldStabilize);
		TargetYawAngle = targetAngle;
		TargetManualYawTurningForce = targetTurningForce;
		StabilizeRollWhenManualAssistanceIsDisabled = shouldStabilize;
	}

	/// <summary>
	/// Each accepted call re-arms the stabilized notification, even when only the target changes. A
	/// call made while already in AUTOMATIC sends no turn-on notification.
	/// </summary>
	public virtual void SetAutomaticHeading(float value)
	{
		if (Owner.IsAirplaneControllerDisabled || BlockRollInput || !Owner.HaveEnableAutopilots)
		{
			return;
		}
		if (HeadingControlMode == ControlMode.MANUAL)
		{
			GameplayActions.Instance.NotifyOnAutoHeadingTurnOn();
			HeadingControlMode = ControlMode.AUTOMATIC;
		}
		TargetHeadingInDegrees = value;
		ResetAutomaticHeadingParameters();
	}
	/// <summary>
	/// The value is in feet and is stored in meters. AutopilotPitchTurningForce is kept, so a new
	/// climb or descent starts from the previous correction.
	/// </summary>
	public virtual void SetAutomaticAltitudeInFeets(float value)
	{
		if (Owner.IsAirplaneControllerDisabled || BlockPitchInput || !Owner.HaveEnableAutopilots)
		{
			return;
		}
		if (AltitudeControlMode == ControlMode.MANUAL)
		{
			GameplayActions.Instance.NotifyOnAutoAltitudeTurnOn();
			AltitudeControlMode = ControlMode.AUTOMATIC;
		}
		this.TargetAltitudeInFeets = value;
		ResetAutomaticsAltitudeParameters();
	}
	public void DisableRollControlSurfaces(ControlSurface.Side wingSide)
	{
		DisableControlSurfaces(ControlSurfacesRollCollection, wingSide);
		IsDisabledRollControlSurfaces = true;
	}
	public void DisablePitchControlSurfaces(ControlSurface.Side wingSide)
	{
		DisableControlSurfaces(ControlSurfacesPitchCollection, wingSide);
		IsDisabledPitchControlSurfaces = true;
	}
	public void DisableYawControlSurfaces(ControlSurface.Side wingSide)
	{
		DisableControlSurfaces(ControlSurfacesYawCollection, wingSide);
		IsDisabledYawControlSurfaces = true;
	}

	public void SetRollControlSurfacesDeflectionEfficiency(ControlSurface.Side wingSide, float efficiency)
	{
		SetControlSurfacesDeflectionEfficiency(ControlSurfacesRollCollection, wingSide, efficiency);
		IsRollControlSurfacesDeflectionEfficiency = efficiency < 1.0f ? true : false;
	}
	public void SetPitchControlSurfacesDeflectionEfficiency(ControlSurface.Side wingSide, float efficiency)
	{
		SetControlSurfacesDeflectionEfficiency(ControlSurfacesPitchCollection, wingSide, efficiency);
		IsPitchControlSurfacesDeflectionEfficiency = efficiency < 1.0f ? true : false;
	}
	public void SetYawControlSurfacesDeflectionEfficiency(ControlSurface.Side wingSide, float efficiency)
	{
		SetControlSurfacesDeflectionEfficiency(ControlSurfacesYawCollection, wingSide, efficiency);
		IsYawControlSurfacesDeflectionEfficiency = efficiency < 1.0f ? true : false;
	}
	/// <summary>
	/// Applies to every yaw surface regardless of side, and each of them must carry a Wing
	/// component. The flag is true for any non-zero angle.
	/// </summary>
	public void SetYawControlSurfacesWingTipAngle(float wingTipAngle)
	{
		SetControlSurfacesWingTipAngle(ControlSurfacesYawCollection, wingTipAngle);
		IsYawControlSurfacesWingTipAngle = wingTipAngle != 0.0f ? true : false;
	}
	/// <summary>
	/// Only the stabilised paths read these targets, and the next assisted manual input on the axis
	/// replaces them.
	/// </summary>
	public void SetTargetRollAngle(float value)
	{
		TargetRollAngle = value;
	}
	public void SetTargetPitchAngle(float value)
	{
		TargetPitchAngle = value;
	}
	public void SetTargetYawAngle(float value)
	{
		TargetYawAngle = value;
	}
	public void EnableManualAssistanceActive()
	{
		IsManualAssistanceActive = true;
	}
	public void DisableManualAssistanceActive()
	{
		IsManualAssistanceActive = false;
	}
	public void EnableStabilizingPlaneWhenManualAssistanceDisabled()
	{
		StabilizePlaneWhenManualAssistanceDisabled = true;
	}
	public void DisableStabilizingPlaneWhenManualAssistanceDisabled()
	{
		StabilizePlaneWhenManualAssistanceDisabled = false;
	}
	#endregion
	#region Manual [Unity Methods]
	protected override void Start()
	{
		base.Start();
		GameplayActions.Instance.NotifyOnSpawnFlyingSystem();
	}
	/// <summary>
	/// Altitude and heading control only compute forces, and the three Set calls publish them
	/// afterwards, so each frame's output comes from the same frame's computation. A crashed plane
	/// receives no new forces from this class.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (Owner.IsAirplaneCrashed)
		{
			return;
		}
		CalculateAltitude();
		CalculateHeading();
		SetRollTurningForce();
		SetPitchTurningForce();
		SetYawTurningForce();
	}
	protected override void Awake()
	{
		base.Awake();
	}
	#endregion
	#region Private [Methods]
	/// <summary>
	/// Altitude mode drives only pitch; the default branch just logs a mode that is neither
	/// AUTOMATIC nor MANUAL.
	/// </summary>
	private void CalculateAltitude()
	{
		switch (AltitudeControlMode)
		{
			case ControlMode.AUTOMATIC:
				AirplaneSystemCalculator.DrawDebugAltitudeDirections(Owner.transform, AltitudeInMeters, TargetAltitudeInMeters);
				AltitudeAutopilot();
				break;
			case ControlMode.MANUAL:
				AltitudeManualFlying();
				break;
			default:
				Debug.LogWarning("Nie ubslugiwany AltitudeControlMode w FlyingSystem: " + AltitudeControlMode.ToString());
				break;
		}
	}
	/// <summary>
	/// Nudges an accumulated pitch force so the rate of climb moves toward a target rate taken from
	/// the altitude gap, then eases the real pitch force toward it.
	/// </summary>
	private void AltitudeAutopilot()
	{
		float changeInAltitude = TargetAltitudeInMeters - AltitudeInMeters;
		float minTargetRateOfClimb = AltitudeDifferenceToMinRateOfClimb.Evaluate(Mathf.Abs(changeInAltitude));
		// The X of the last key; every correction is divided by it.
		float changeRateOfClimb = AltitudeDifferenceToMinRateOfClimb.keys[AltitudeDifferenceToMinRateOfClimb.length - 1].time;
		float correctionPerSecondToRateOfClimb = 0.0f;
		// The countdown is updated before the correction, so the stabilized event can fire in the
		// same frame as any correction.
		TimeLeftToStabilizeAltitude = AirplaneSystemCalculator.UpdateLeftTimeRelativeToTheDifference(changeInAltitude, AltitudeDifferenceToStabilize, TimeLeftToStabilizeAltitude, TimeToStabilizeAltitude);
		if (TimeLeftToStabilizeAltitude < 0.0f)
		{
			CallAltitudeStabilzedEvent();
		}
		// A zero gap takes the descent branch. In both branches the correction has the sign of the
		// target rate minus RateOfClimb, and its size is the smaller of that gap and the absolute
		// target rate, divided by the last key time. It is 0 when RateOfClimbChangingDirection
		// times the gap's sign is negative, and Mathf.Sign returns 1 for 0.
		if (changeInAltitude > 0.0f)
		{
			float targetDifference = RateOfClimb - minTargetRateOfClimb;
			if (RateOfClimbChangingDirection * Mathf.Sign(targetDifference) >= 0.0f)
			{
                // Climbing example: target rate 500, RateOfClimb 200 and last key time 100 give a
                // difference of −300. The clamp gives 300, divided by 100 is 3, and the sign of
                // +300 keeps it at +3 per second.
                correctionPerSecondToRateOfClimb = Mathf.Clamp(Mathf.Abs(targetDifference), 0.0f, minTargetRateOfClimb) / changeRateOfClimb;
				correctionPerSecondToRateOfClimb *= Mathf.Sign(-targetDifference);
			}
		}
		else
		{
			// Descending example: the target rate becomes −500. With RateOfClimb 0 the difference
			// is 500 and the clamp gives −500, which divided by 100 is −5, and the sign of 500
			// keeps it at −5.
			minTargetRateOfClimb *= -1f;
			float targetDifference = RateOfClimb - minTargetRateOfClimb;
			if (RateOfClimbChangingDirection * Mathf.Sign(targetDifference) >= 0.0f)
			{
                correctionPerSecondToRateOfClimb = Mathf.Clamp(-Mathf.Abs(targetDifference), minTargetRateOfClimb, 0.0f) / changeRateOfClimb;
				correctionPerSecondToRateOfClimb *= Mathf.Sign(targetDifference);
			}
		}
		// Integrate, clamp, then ease. The integrated value is bounded before PitchTurningForce
		// moves toward it at the speed-dependent rate.
		AutopilotPitchTurningForce += RateOfClimbCorrectionSpeed * correctionPerSecondToRateOfClimb * Time.deltaTime;
		AutopilotPitchTurningForce = Mathf.Clamp(AutopilotPitchTurningForce, -AltitudeMaxWingTurnForce, AltitudeMaxWingTurnForce);
		PitchTurningForce = Mathf.MoveTowards(PitchTurningForce, AutopilotPitchTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
		if (ShowDebugLogs)
		{
			Debug.Log("AutopilotPitchTurningForce: " + AutopilotPitchTurningForce + "  PitchTurningForce: " + PitchTurningForce);
		}
	}
	/// <summary>
	/// Notifies at most once per target, because only ResetAutomaticsAltitudeParameters clears the
	/// flag.
	/// </summary>
	private void CallAltitudeStabilzedEvent()
	{
		if (IsAltitudeStabilized == false)
		{
			IsAltitudeStabilized = true;
			GameplayActions.Instance.NotifyOnAutoAltitudeStabilized();
		}
	}
	/// <summary>
	/// Only AltitudeManualFlying calls UpdateTargetPitchAngleWhenWrongAltitude, so in autopilot
	/// mode IsToBigAltitude is neither set nor cleared.
	/// </summary>
	private bool IsCorrectAltitude()
	{
		if (AltitudeInFeets < MaxAirplaneAltitude && !IsToBigAltitude)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// The raw-force branch runs when the altitude is correct and CanCalculateNewAxisForce is
	/// false, meaning a stall or assistance off without a stabilise request. Otherwise pitch tracks
	/// TargetPitchAngle.
	/// </summary>
	private void AltitudeManualFlying()
	{
		if (IsCorrectAltitude() && !CanCalculateNewAxisForce(StabilizePitchWhenManualAssistanceIsDisabled))
		{
			if (IsAngleAdjustingSpeedUsedOnPitchWithoutStabilization)
			{
				PitchTurningForce = Mathf.MoveTowards(PitchTurningForce, TargetManualPitchTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
			}
			else
			{
				PitchTurningForce = TargetManualPitchTurningForce;
			}
		}
		else
		{
			// Shifts the target pitch every frame in the sign of the rate of climb, whether or not
			// the stick is held. For example, a RateOfClimb of −300 with curve(300) = 2 gives −2 ×
			// 0.02 = −0.04 degrees at 50 fps.
			float correctionTargetPitch = PitchCorrectionPerSecondToRateOfClimb.Evaluate(Mathf.Abs(RateOfClimb));
			correctionTargetPitch *= Time.deltaTime * Mathf.Sign(RateOfClimb);
			TargetPitchAngle += correctionTargetPitch;
			// Runs after the shift, so the altitude-limit target overrides it while the plane is
			// too high.
			UpdateTargetPitchAngleWhenWrongAltitude();
			PitchTurningForce = UpdateAngleTurningForce(TargetPitchAngle, CurrentPitchValue, PitchAngleDifferenceToPitchForce, PitchTurningForce);
		}
	}
	/// <summary>
	/// The heading autopilot leaves YawTurningForce where it is; only the manual heading mode
	/// drives yaw.
	/// </summary>
	private void CalculateHeading()
	{
		switch (HeadingControlMode)
		{
			case ControlMode.AUTOMATIC:
				AirplaneSystemCalculator.DrawDebugHeadingDirections(Owner.transform, CurrentHeadingInDegrees, TargetHeadingInDegrees);
				HeadingAutopilot();
				break;
			case ControlMode.MANUAL:
				HeadingManualFlying();
				YawManualFlying();
				break;
			default:
				Debug.LogWarning("Nie ubslugiwany HeadingControlMode w FlyingSystem: " + HeadingControlMode.ToString());
				break;
		}
	}
	/// <summary>
	/// Picks a bank angle from the heading gap and drives the roll force toward full deflection in
	/// the turn direction. The force is softened near the target heading or when the plane is
	/// banked the wrong way.
	/// </summary>
	private void HeadingAutopilot()
	{
		float changeInHeading = AirplaneSystemCalculator.GetHeadingDifference(TargetHeadingInDegrees, CurrentHeadingInDegrees);
		float targetRollAngle = MaxRollAngleToHeadingDifference.Evaluate(Mathf.Abs(changeInHeading));
		float targetTurningForce = MaxTurningForce * Mathf.Sign(changeInHeading);
		TimeLeftToStabilizeHeading = AirplaneSystemCalculator.UpdateLeftTimeRelativeToTheDifference(changeInHeading, HeadingDifferenceToStabilize, TimeLeftToStabilizeHeading, TimeToStabilizeHeading);
		if (TimeLeftToStabilizeHeading < 0.0f)
		{
			CallHeadingStabilzedEvent();
		}
		targetTurningForce = AirplaneSystemCalculator.ChangeForceIfOutOfMaxValue(CurrentRollValue, targetRollAngle, MaxTurningForce, targetTurningForce);
		float changeDifferenceRollAngle = Mathf.Abs(targetRollAngle - Mathf.Abs(CurrentRollValue));
		// Mathf.Sign(0) is 1, so level wings count as a bad roll only when the heading difference
		// is negative.
		bool isPlaneInBadRoll = Mathf.Sign(CurrentRollValue) == Mathf.Sign(-changeInHeading);
		// For example, a 3° gap is under the default 5°, so the force is scaled by
		// RollForceToRollAngle at the gap between target bank and absolute current bank. A 20° gap
		// with a correct bank keeps full force.
		if (isPlaneInBadRoll || Mathf.Abs(changeInHeading) < HeadingDifferenceForceSoftDirectionChange)
		{
			targetTurningForce *= RollForceToRollAngle.Evaluate(changeDifferenceRollAngle);
		}
		RollTurningForce = Mathf.MoveTowards(RollTurningForce, targetTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
	}
	private void CallHeadingStabilzedEvent()
	{
		if (IsHeadingStabilized == false)
		{
			IsHeadingStabilized = true;
			GameplayActions.Instance.NotifyOnAutoHeadingStabilized();
		}
	}
	/// <summary>
	/// Same split as manual pitch but without the altitude check or the target shift: either a raw
	/// roll force, optionally eased, or a force steered toward TargetRollAngle.
	/// </summary>
	private void HeadingManualFlying()
	{
		if (!CanCalculateNewAxisForce(StabilizeRollWhenManualAssistanceIsDisabled))
		{
			if (IsAngleAdjustingSpeedUsedOnRollWithoutStabilization)
			{
				RollTurningForce = Mathf.MoveTowards(RollTurningForce, TargetManualRollTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
			}
			else
			{
				RollTurningForce = TargetManualRollTurningForce;
			}
		}
		else
		{
			RollTurningForce = UpdateAngleTurningForce(TargetRollAngle, CurrentRollValue, RollAngleDifferenceToRollForce, RollTurningForce);
		}
	}
	private void YawManualFlying()
	{
		if (!CanCalculateNewAxisForce(StabilizeRollWhenManualAssistanceIsDisabled))
		{
			if (IsAngleAdjustingSpeedUsedOnYawWithoutStabilization)
			{
				YawTurningForce = Mathf.MoveTowards(YawTurningForce, TargetManualYawTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
			}
			else
			{
				YawTurningForce = TargetManualYawTurningForce;
			}
		}
		else
		{
            // With both targets at zero the multiplier is 0, so the target force is 0 and yaw
            // eases back to neutral. Otherwise it is −1, as on the other axes.
            float rollTurningForceMultiplier = (TargetYawAngle == 0.0f && TargetRollAngle == 0.0f) ? 0.0f : -1.0f;
			float targetAngleValue = TargetYawAngle * -1f;
			// TargetYawAngle is negated only for this check. UpdateAngleTurningForce receives the
			// unnegated target, with the yaw force as the current value.
			if (CanCalculateYawTurningForce(targetAngleValue, YawTurningForce))
			{
				YawTurningForce = UpdateAngleTurningForce(TargetYawAngle, YawTurningForce, RollAngleDifferenceToRollForce, YawTurningForce, rollTurningForceMultiplier);
			}
		}
	}
	/// <summary>
	/// Returns false when target and current share a sign and current lies farther from zero. For
	/// example, target 0.3 and current 0.5 give −0.2 with both positive, and the caller then leaves
	/// the force unchanged. A zero on either side never blocks.
	/// </summary>
	private bool CanCalculateYawTurningForce(float targetAngleValue, float currentAngleValue)
	{
		bool shouldCalc = true;
		float valuesDifference = targetAngleValue - currentAngleValue;
		if (valuesDifference < 0.0f && targetAngleValue > 0.0f && currentAngleValue > 0.0f)
		{
			shouldCalc = false;
		}
		else if (valuesDifference > 0.0f && targetAngleValue < 0.0f && currentAngleValue < 0.0f)
		{
			shouldCalc = false;
		}
		return shouldCalc;
	}
	/// <summary>
	/// At or above the limit, the target pitch is pinned to targetPitchAngleIfWrongAltitude every
	/// frame. On the first frame back below, it is reset to 0 once and the flag is cleared.
	/// </summary>
	private void UpdateTargetPitchAngleWhenWrongAltitude()
	{
		if (AltitudeInFeets >= MaxAirplaneAltitude)
		{
			TargetPitchAngle = TargetPitchAngleIfWrongAltitude;
			IsToBigAltitude = true;
		}
		else if (IsToBigAltitude)
		{
			TargetPitchAngle = 0f;
			IsToBigAltitude = false;
		}
	}
	/// <summary>
	/// Example: target 20, current 5 and the default multiplier −1 give a difference of 15 and a
	/// target force of −MaxTurningForce × curve(15), reached in MoveTowards steps. A zero
	/// difference still has sign 1, so the force settles at 0 only if the curve gives 0 there.
	/// </summary>
	private float UpdateAngleTurningForce(float targetAngleValue, float currentAngleValue, AnimationCurve angleDifferenceToAngleForce, float angleTurningForce, float turningForceMultiplier = -1.0f)
	{
		float valuesDifference = targetAngleValue - currentAngleValue;
		float targetTurningForce = MaxTurningForce * Mathf.Sign(valuesDifference) * turningForceMultiplier;
		targetTurningForce *= angleDifferenceToAngleForce.Evaluate(Mathf.Abs(valuesDifference));
		return Mathf.MoveTowards(angleTurningForce, targetTurningForce, AngleAdjustingSpeed.Evaluate(SpeedInKnots) * Time.deltaTime);
	}
	/// <summary>
	/// For example, 0.0008 falls inside the default 0.001 dead zone and counts as 0. The curve is
	/// evaluated with the signed value, so negative input uses the curve's negative X range.
	/// </summary>
	private void SetManualInputVariables(float value, AnimationCurve manualInputForceToAxisAngle, ref float targetAxisAngle, ref float axisTurningForce, ref bool shouldStabilizeWhenManualAssistanceIsDisabled)
	{
		if (Mathf.Abs(value) <= InputSignalInaccuracy)
		{
			value = 0.0f;
		}
		// Assisted and not stalling: input only chooses the negated curve value as the target
		// angle and leaves the force and the stabilise flag untouched. In a stall, or without
		// assistance, the input becomes the raw force.
		if (!IsPlaneInStall && IsManualAssistanceActive)
		{
			targetAxisAngle = manualInputForceToAxisAngle.Evaluate(value) * -1.0f;
		}
		else
		{
            targetAxisAngle = 0.0f;
            axisTurningForce = value;
			// Stabilisation is only requested while the stick is released and stabilising is on; any
			// input, or stabilising turned off, hands control straight back to the raw force.
			shouldStabilizeWhenManualAssistanceIsDisabled = StabilizePlaneWhenManualAssistanceDisabled && value == 0.0f;
		}
	}
	private void ResetAutomaticsAltitudeParameters()
	{
		IsAltitudeStabilized = false;
	}
	private void ResetAutomaticHeadingParameters()
	{
		IsHeadingStabilized = false;
	}
	/// <summary>
	/// Every surface of the axis and every yoke get the same force. Pitch also writes the yokes, so
	/// each yoke receives both roll and pitch every frame.
	/// </summary>
	private void SetRollTurningForce()
	{
		foreach (ControlSurface controlSurface in ControlSurfacesRollCollection)
		{
			controlSurface.SetRollAxis(RollTurningForce);
		}
		foreach (Yoke yoke in YokesCollection)
		{
			yoke.SetRollAmount(RollTurningForce);
		}
	}
	private void SetPitchTurningForce()
	{
		foreach (ControlSurface controlSurface in ControlSurfacesPitchCollection)
		{
			controlSurface.SetPitchAxis(PitchTurningForce);
		}
		foreach (Yoke yoke in YokesCollection)
		{
			yoke.SetPitchAmount(PitchTurningForce);
		}
	}
	private void SetYawTurningForce()
	{
		foreach (ControlSurface controlSurface in ControlSurfacesYawCollection)
		{
			controlSurface.SetYawAxis(YawTurningForce);
		}
		foreach (RudderPedal rudderPedal in RudderPedalsCollection)
		{
			rudderPedal.SetRudderDeflection(YawTurningForce);
		}
	}
	/// <summary>
	/// With assistance on, this is true unless the plane is stalling. With assistance off, the
	/// axis's stabilise request decides.
	/// </summary>
	private bool CanCalculateNewAxisForce(bool axisPermission)
	{
		if (IsPlaneInStall)
		{
			return false;
		}
		//Axis Permission should be used after all stall checks.
		if (IsManualAssistanceActive == false && axisPermission == false)
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Surfaces on the other side are untouched. An empty list changes nothing, but the caller
	/// still raises the axis's disabled flag.
	/// </summary>
	private void DisableControlSurfaces(List<ControlSurface> wingCollection, ControlSurface.Side wingSide)
	{
		foreach (ControlSurface controlSurface in wingCollection)
		{
			if (controlSurface.CurrentSide == wingSide)
			{
				controlSurface.SetDisabledStatus();
			}
		}
	}
	private void SetControlSurfacesDeflectionEfficiency(List<ControlSurface> wingCollection, ControlSurface.Side wingSide, float efficiency)
	{
		foreach (ControlSurface controlSurface in wingCollection)
		{
			if (controlSurface.CurrentSide == wingSide)
			{
				controlSurface.SetCurrentDeflectionEfficiency(efficiency);
			}
		}
	}

	private void SetControlSurfacesWingTipAngle(List<ControlSurface> wingCollection, float wingTipAngle)
	{
		foreach (ControlSurface controlSurface in wingCollection)
		{
			controlSurface.GetComponent<Wing>().WingTipAngle = wingTipAngle;
		}
	}

	#endregion
}
