/// <summary>An upgrade of an airplane on the international airports map.</summary>
public class InternationalAirplaneUpgrade
{
  /// <summary>The kinds of upgrade.</summary>
  public enum UpgradeIdentifier
  {
    CONSERVATION,
    ECONOMICAL_CONSUMPTION,
    ENGINE
  }
}
