using System.Collections.Generic;

/// <summary>The progress of each achievement.</summary>
public class AchievementManager : PropertiesCache
{
  /// <summary>Singleton, image of the class instance.</summary>
  public static AchievementManager Instance { get; private set; }

  private Dictionary<AchievementData.Type, int> Progress { get; } = new Dictionary<AchievementData.Type, int>();

  /// <summary>Adds the value to the achievement's progress.</summary>
  public void AchievementAddValue(AchievementData.Type type, int value)
  {
    this.Progress[type] = this.GetAchievementValue(type) + value;
  }

  /// <summary>The achievement's progress.</summary>
  public int GetAchievementValue(AchievementData.Type type)
  {
    int value;
    this.Progress.TryGetValue(type, out value);
    return value;
  }

  protected override void Awake()
  {
    base.Awake();
    AchievementManager.Instance = this;
  }
}
