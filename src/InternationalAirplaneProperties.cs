using System;
using System.IO;

using UnityEngine;

/// <summary>State of an airplane on the international airports map.</summary> 
public class InternationalAirplaneProperties : ISave
{
  #region CONSTRUCTOR

  /// <summary>Mainly required for by SerializationManager.Load method.</summary>
  public InternationalAirplaneProperties()
  {
    // This constructor only sets the index to -1, so OriginalProperties and OriginalCollection
    // stay null until they are set some other way.
    this.SetDefaultData();
  }

  /// <param name="airportIndex">Index of the airport in the collection.</param>
  public InternationalAirplaneProperties(int airportIndex, AirplaneProperties properties, InternationalAirplanesCollection collection)
  {
    this.LastVisitedAirportIndex = airportIndex;
    this.OriginalProperties = properties;
    this.OriginalCollection = collection;
  }
  #endregion
  #region PROPERTIES

  /// <summary>Gets the last visited airport location name.</summary>
  public string LastVisitedAirportLocationName
  {
    get
    {
      // -1 is the "never visited" marker; any other index must be valid in AirportsCollection or
      // the lookup throws.
      return this.LastVisitedAirportIndex != -1
        ? InternationalAirportsManager.Instance.AirportsCollection[this.LastVisitedAirportIndex].AirportLocationName
        : "unknown";
    }
  }

  /// <summary>Contains the original data for the <see cref="InternationalAirplaneProperties"/> object.</summary> 
  public AirplaneProperties OriginalProperties { get; private set; }

  /// <summary>Kolekcja, do której należy obiekt.</summary> 
  public InternationalAirplanesCollection OriginalCollection { get; private set; }

  /// <summary>Last visited airport index (the last airport that the hero visited).</summary> 
  public int LastVisitedAirportIndex { get; private set; }

  /// <summary>If airplane is currently in flight; state.</summary> 
  public bool IsCurrentlyFlying { get; private set; }

  #endregion

  #region PUBLIC INTERFACE

  /// <summary>Ustawia ostatni odwiedzony lotnisko (inaczej docelowe) dla obecnego samolotu.</summary> 
  /// <param name="index">Index of the airport on the airports collection.</param>
  public void SetLastVisitedAirportIndex(int index)
  {
    this.LastVisitedAirportIndex = index;
  }

  /// <summary>Sets the current state if current object is currently flying (or not).</summary> 
  /// <param name="state">Flight state.</param>
  public void SetIfAirplaneIsCurrentlyFlying(bool state)
  {
    this.IsCurrentlyFlying = state;
  }

  #endregion
  #region ISAVE INTERFACE

  /// <summary>Will load the object data.</summary> 
  /// <param name="binaryReader">Stream from which object should be read.</param>
  public void Load(BinaryReader binaryReader)
  {
    if (binaryReader == null)
      return;

    // Defaults are applied first so that a failed read leaves the index at -1; IsCurrentlyFlying
    // is not reset here.
    this.SetDefaultData();

    try
    {
      this.LastVisitedAirportIndex = binaryReader.ReadInt32();
      this.IsCurrentlyFlying = binaryReader.ReadBoolean();
    }
    catch (System.Exception exception)
    {
      Debug.Log
        ("[InternationalAirplaneProperties] zostanie uzupelniony domyslnymi wartosciami. " +
        " [" + exception.Message + "]");
    }
  }

  /// <summary>Will save the object data.</summary> 
  /// <param name="binaryWriter">Stream to which object should be written.</param>
  public void Save(BinaryWriter binaryWriter)
  {
    if (binaryWriter == null)
      return;

    // The write order must match Load: the index first, then the flying flag.
    binaryWriter.Write(this.LastVisitedAirportIndex);
    binaryWriter.Write(this.IsCurrentlyFlying);
  }

  /// <summary>Sets default data for the object.</summary> 
  protected void SetDefaultData()
  {
    this.LastVisitedAirportIndex = -1;
  }

  #endregion
}
