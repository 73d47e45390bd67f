/// <summary>An achievement of the game.</summary>
public class AchievementData
{
  /// <summary>The kinds of achievement.</summary>
  public enum Type
  {
    MISSIONS_COMPLETED,
    LANDINGS,
    FIRES_EXTINGUISHED
  }
}
