// Stand-in for the game's wrapper of the analytics service, which is not rebuilt here: each event
// it is sent is written to the log.
using UnityEngine;

/// <summary>Sends the game's events to the analytics service.</summary>
public class GoogleAnalyticsManager
{
  /// <summary>Where an event happened.</summary>
  public enum EventLocation
  {
    WORLD_MAP,
    MISSION
  }

  /// <summary>The one wrapper.</summary>
  public static GoogleAnalyticsManager Instance { get; private set; } = new GoogleAnalyticsManager();

  /// <summary>The player received money.</summary>
  public void NotifyOnCashReceived(EventLocation location, int amount)
  {
    Debug.Log("[Analytics] cash received, " + location + ", " + amount);
  }

  /// <summary>The player received fuel.</summary>
  public void NotifyOnFuelReceived(EventLocation location, int amount)
  {
    Debug.Log("[Analytics] fuel received, " + location + ", " + amount);
  }
}
