using System;

/// <summary>Gameplay events: each NotifyOn call raises its event for the listeners.</summary>
public class GameplayActions : PropertiesCache
{
  #region PROPERTIES

  /// <summary>Singleton, image of the class instance.</summary>
  public static GameplayActions Instance { get; private set; }

  /// <summary>The heading autopilot took control.</summary>
  public event Action OnAutoHeadingTurnOn;

  /// <summary>The heading autopilot gave control back.</summary>
  public event Action OnAutoHeadingTurnOff;

  /// <summary>The altitude autopilot took control.</summary>
  public event Action OnAutoAltitudeTurnOn;

  /// <summary>The altitude autopilot gave control back.</summary>
  public event Action OnAutoAltitudeTurnOff;

  /// <summary>The heading autopilot holds its target.</summary>
  public event Action OnAutoHeadingStabilized;

  /// <summary>The altitude autopilot holds its target.</summary>
  public event Action OnAutoAltitudeStabilized;

  /// <summary>An airplane's flying system started.</summary>
  public event Action OnSpawnFlyingSystem;

  /// <summary>The player reached a new level.</summary>
  public event Action OnNewLevel;

  #endregion

  #region NOTIFICATIONS

  public void NotifyOnAutoHeadingTurnOn()
  {
    if (this.OnAutoHeadingTurnOn != null) this.OnAutoHeadingTurnOn();
  }

  public void NotifyOnAutoHeadingTurnOff()
  {
    if (this.OnAutoHeadingTurnOff != null) this.OnAutoHeadingTurnOff();
  }

  public void NotifyOnAutoAltitudeTurnOn()
  {
    if (this.OnAutoAltitudeTurnOn != null) this.OnAutoAltitudeTurnOn();
  }

  public void NotifyOnAutoAltitudeTurnOff()
  {
    if (this.OnAutoAltitudeTurnOff != null) this.OnAutoAltitudeTurnOff();
  }

  public void NotifyOnAutoHeadingStabilized()
  {
    if (this.OnAutoHeadingStabilized != null) this.OnAutoHeadingStabilized();
  }

  public void NotifyOnAutoAltitudeStabilized()
  {
    if (this.OnAutoAltitudeStabilized != null) this.OnAutoAltitudeStabilized();
  }

  public void NotifyOnSpawnFlyingSystem()
  {
    if (this.OnSpawnFlyingSystem != null) this.OnSpawnFlyingSystem();
  }

  public void NotifyOnNewLevel()
  {
    if (this.OnNewLevel != null) this.OnNewLevel();
  }

  #endregion

  protected override void Awake()
  {
    base.Awake();
    GameplayActions.Instance = this;
  }
}
