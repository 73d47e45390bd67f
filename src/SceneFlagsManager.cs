using UnityEngine;

/// <summary>Flags that a scene sets for the next ones.</summary>
public class SceneFlagsManager : PropertiesCache
{
  [TooltipAttribute("Czy po wyjsciu z misji ma sie wczytac mapa swiata.")]
  [SerializeField] bool loadWorldMapOnMissionExitFlag;

  /// <summary>Singleton, image of the class instance.</summary>
  public static SceneFlagsManager Instance { get; private set; }

  /// <summary>Does leaving the mission load the world map?</summary>
  public bool LoadWorldMapOnMissionExitFlag { get { return this.loadWorldMapOnMissionExitFlag; } }

  protected override void Awake()
  {
    base.Awake();
    SceneFlagsManager.Instance = this;
  }
}
