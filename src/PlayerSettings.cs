using UnityEngine;

/// <summary>The player's starting values and the XP table of the levels.</summary>
public class PlayerSettings : PropertiesCache
{
  #region INSPECTOR VALUES

  [SerializeField] int startXP = 0;
  [SerializeField] int startMoney = 5000;
  [SerializeField] int startFuel = 100;

  /// <summary>XP needed for each level, in rising order; the first entry is level 0.</summary>
  [TooltipAttribute("XP potrzebne do kazdego levelu, rosnaco; pierwszy wpis to level 0.")]
  [SerializeField] int[] xpForLevels = { 0, 100, 250, 500, 1000, 2000, 4000, 8000 };

  #endregion

  #region PROPERTIES

  /// <summary>Singleton, image of the class instance.</summary>
  public static PlayerSettings Instance { get; private set; }

  /// <summary>XP of a new player.</summary>
  public int StartXP { get { return this.startXP; } }

  /// <summary>Money of a new player.</summary>
  public int StartMoney { get { return this.startMoney; } }

  /// <summary>Fuel of a new player.</summary>
  public int StartFuel { get { return this.startFuel; } }

  #endregion

  /// <summary>The level reached with this XP: the last one of the table whose XP it has (0 is the first level).</summary>
  public int GetLevelForXP(int xp)
  {
    int level = 0;
    while (level + 1 < this.xpForLevels.Length && xp >= this.xpForLevels[level + 1])
    {
      level++;
    }
    return level;
  }

  protected override void Awake()
  {
    base.Awake();
    PlayerSettings.Instance = this;
  }
}
