using System.Collections.Generic;
using UnityEngine;

/// <summary>The airports of the international airports map.</summary>
public class InternationalAirportsManager : PropertiesCache
{
  [SerializeField] List<InternationalAirport> airportsCollection = new List<InternationalAirport>();

  /// <summary>Singleton, image of the class instance.</summary>
  public static InternationalAirportsManager Instance { get; private set; }

  /// <summary>The airports; an airplane's last visited airport is an index into it.</summary>
  public List<InternationalAirport> AirportsCollection { get { return this.airportsCollection; } }

  protected override void Awake()
  {
    base.Awake();
    InternationalAirportsManager.Instance = this;
  }
}
