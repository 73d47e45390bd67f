/// <summary>The game's airplanes.</summary>
public class AirplaneManager
{
  /// <summary>Identifier of each airplane, also the key of its translated name.</summary>
  public enum AirplaneIdentifiers
  {
    PROPELLER_PLANE,
    SEAPLANE,
    FIREFIGHTING_PLANE,
    AIRLINER
  }
}
