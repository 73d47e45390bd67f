/// <summary>The game's missions.</summary>
public class MissionManager
{
  /// <summary>The pilot's licences that missions and airplanes ask for.</summary>
  public enum LicenseType
  {
    PRIVATE_PILOT,
    COMMERCIAL_PILOT,
    AIRLINE_TRANSPORT_PILOT
  }
}
