using System;
using UnityEngine;

/// <summary>An airport of the international airports map.</summary>
[Serializable]
public class InternationalAirport
{
  [SerializeField] string airportLocationName;

  /// <summary>Where the airport is.</summary>
  public string AirportLocationName { get { return this.airportLocationName; } }
}
