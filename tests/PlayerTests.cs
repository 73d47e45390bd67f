/*
 * Checks how Player gathers per-mission XP, money and fuel, flushes them into its totals, reports
 * analytics on the console, saves to a binary file named after the pilot, and loads that file
 * back. Each test adds PlayerSettings, GameSaveManager and ProfileManager to the scene that
 * SceneTest prepares. NewPlayer adds a fresh SceneFlagsManager with every player, and a counter
 * subscribed to GameplayActions.OnNewLevel records level-up notices.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Player with the managers that a scene holds, and the achievement node.</summary>
public class PlayerTests : SceneTest
{
  /// <summary>
  /// Starts at zero in each test, since xUnit builds a new instance per test; it is raised only by
  /// the OnNewLevel handler.
  /// </summary>
  private int newLevelNotices;

  public PlayerTests()
  {
    new GameObject("PlayerSettings").AddComponent<PlayerSettings>();
    new GameObject("GameSaveManager").AddComponent<GameSaveManager>();
    new GameObject("ProfileManager").AddComponent<ProfileManager>();
    GameplayActions.Instance.OnNewLevel += () => this.newLevelNotices++;
  }

  private static Player NewPlayer(string pilotName, bool loadWorldMapOnMissionExit = false)
  {
    // The loadWorldMapOnMissionExit flag decides whether flushed rewards are reported with the
    // source MISSION or WORLD_MAP.
    new GameObject("SceneFlagsManager").AddComponent<SceneFlagsManager>(new { loadWorldMapOnMissionExitFlag = loadWorldMapOnMissionExit });
    Player player = new GameObject("Player").AddComponent<Player>();
    player.PilotName = pilotName;
    return player;
  }

  private static string SaveFile(string pilotName)
  {
    return Path.Combine(Application.persistentDataPath, pilotName + GameSaveManager.SaveFileExtension);
  }

  /// <summary>
  /// Swaps Console.Out for a StringWriter while action runs, restores it, and returns what was
  /// written, which is where the analytics lines appear.
  /// </summary>
  private static string Analytics(System.Action action)
  {
    TextWriter console = System.Console.Out;
    StringWriter log = new StringWriter();
    System.Console.SetOut(log);
    action();
    System.Console.SetOut(console);
    return log.ToString();
  }

  [Fact]
  public void MissionRewardsAreFlushedIntoTheTotalsWithNoticeAnalyticsAndSave()
  {
    Player player = NewPlayer("Ann");
    player.AddCurrentMissionXP(100);
    player.AddCurrentMissionXP(50.9f);
    player.AddCurrentMissionMoney(200);
    player.AddCurrentMissionMoney(99.9f);
    player.AddCurrentMissionFuel(25.5f);
    // Mission values are whole numbers: 100 + 50.9 XP reads 150, 200 + 99.9 money reads 299, and
    // 25.5 fuel reads 25.
    Assert.Equal(new[] { 150, 299, 25 }, new[] { player.CurrentMissionXP, player.CurrentMissionMoney, player.CurrentMissionFuel });
    player.FlushMissionXPToPlayerXP();
    string log = Analytics(() => { player.FlushMissionMoneyToPlayerMoney(); player.FlushMissionFuelToPlayerFuel(); });
    // Totals start from 0 XP, 5000 money and 100 fuel, so the flushes give 150, 5299 and 125; the
    // 150 XP passes level 1 at 100 XP, hence one notice.
    Assert.Equal(new[] { 150, 5299, 125 }, new[] { player.TotalXP, player.TotalMoney, player.TotalFuel });
    Assert.Equal(new[] { 0, 0, 0 }, new[] { player.CurrentMissionXP, player.CurrentMissionMoney, player.CurrentMissionFuel });
    Assert.Equal(1, this.newLevelNotices);
    Assert.Contains("cash received, MISSION, 299", log);
    Assert.Contains("fuel received, MISSION, 25", log);
    // The save file starts with total XP and then total money, each as a 32-bit integer.
    using (BinaryReader reader = new BinaryReader(File.OpenRead(SaveFile("Ann"))))
    {
      Assert.Equal(150, reader.ReadInt32());
      Assert.Equal(5299, reader.ReadInt32());
    }
    player.AddCurrentMissionXP(7);
    // The reset discards the 7 pending XP, so the next flush leaves the total at 150.
    player.ResetCurrentMissionXP();
    player.FlushMissionXPToPlayerXP();
    Assert.Equal(150, player.TotalXP);
  }

  [Fact]
  public void AMissionFromTheWorldMapReportsTheWorldMap()
  {
    Player player = NewPlayer("Ann", true);
    player.AddCurrentMissionMoney(40);
    player.AddCurrentMissionFuel(4);
    string log = Analytics(() => { player.FlushMissionMoneyToPlayerMoney(); player.FlushMissionFuelToPlayerFuel(); });
    Assert.Contains("cash received, WORLD_MAP, 40", log);
    Assert.Contains("fuel received, WORLD_MAP, 4", log);
  }

  [Fact]
  public void LevelFollowsTheXPTableAndAGainNotifiesOnceWhateverLevelsItCrosses()
  {
    Player player = NewPlayer("Ann");
    Assert.Equal(new[] { 0, 0, 1, 7 }, new[] { 0, 99, 100, 99999 }.Select(PlayerSettings.Instance.GetLevelForXP));
    player.AddXP(99);
    Assert.Equal(0, this.newLevelNotices);
    // 99 + 901.7 XP totals 1000, which is level 4; this single gain crosses several levels yet
    // raises only one notice.
    player.AddXP(901.7f);
    Assert.Equal(4, player.CurrentLevel);
    Assert.Equal(1, this.newLevelNotices);
    player.AddMoney(10.7f);
    player.AddFuel(5.5f);
    Assert.Equal(new[] { 1000, 5010, 105 }, new[] { player.TotalXP, player.TotalMoney, player.TotalFuel });
  }

  [Fact]
  public void ASaveIsLoadedBackAndAShortOneKeepsTheDefaults()
  {
    Player player = NewPlayer("Ann");
    player.CompanyName = "Air Ann";
    player.CompanyIconIndex = 2;
    player.PlayerPhotoIndex = 3;
    player.LastUsedCameraIndex = 1;
    player.AddFuel(5);
    player.SchemeChoosen();
    Player loaded = NewPlayer("");
    using (BinaryReader reader = new BinaryReader(File.OpenRead(SaveFile("Ann"))))
    {
      loaded.Load(reader);
    }
    Assert.Equal(new object[] { "Ann", "Air Ann", 2, 3, 1, 105, true }, new object[] { loaded.PilotName, loaded.CompanyName, loaded.CompanyIconIndex, loaded.PlayerPhotoIndex, loaded.LastUsedCameraIndex, loaded.TotalFuel, loaded.SetChooseControllOff });
    MemoryStream shortSave = new MemoryStream();
    new BinaryWriter(shortSave).Write(777);
    shortSave.Position = 0;
    // A stream holding only the XP integer sets XP to 777 and puts every later field back to its
    // default, overwriting what the earlier load set.
    loaded.Load(new BinaryReader(shortSave));
    Assert.Equal(new object[] { 777, 5000, 100, "", -1, false }, new object[] { loaded.TotalXP, loaded.TotalMoney, loaded.TotalFuel, loaded.PilotName, loaded.LastUsedCameraIndex, loaded.SetChooseControllOff });
  }

  [Fact]
  public void ProgressWithoutAProfileIsMergedOnceIntoTheOnlyProfile()
  {
    // Other tests' players may have left no-account progress: one profile takes it first.
    File.WriteAllBytes(SaveFile("Earlier"), new byte[0]);
    // With Earlier as the only save file, this nameless player absorbs any leftover progress, so
    // the guest below starts from the defaults.
    NewPlayer("");
    File.Delete(SaveFile("Earlier"));
    Player guest = NewPlayer("");
    guest.AddXP(40);
    guest.AddMoney(60);
    guest.SchemeChoosen();
    Assert.Equal(0, ProfileManager.Instance.ProfilesCount);
    // The empty Ben file means two save files exist once Ann is saved, so the three nameless
    // players on the next line each keep the defaults.
    File.WriteAllBytes(SaveFile("Ben"), new byte[0]);
    guest.PilotName = "Ann";
    GameSaveManager.Instance.SaveCurrentPlayerGame();
    Assert.Equal(new object[] { 0, 5000, false }, new object[] { NewPlayer("").TotalXP, NewPlayer("").TotalMoney, NewPlayer("").SetChooseControllOff });
    File.Delete(SaveFile("Ben"));
    Player first = NewPlayer("");
    // With Ann's save as the only file, the first nameless player takes the guest's 40 XP, 60
    // money (5000 + 60 = 5060) and the scheme flag; the next player gets the defaults, so the
    // merge happens once.
    Assert.Equal(new object[] { 40, 5060, true }, new object[] { first.TotalXP, first.TotalMoney, first.SetChooseControllOff });
    Player next = NewPlayer("");
    Assert.Equal(new object[] { 0, 5000, false }, new object[] { next.TotalXP, next.TotalMoney, next.SetChooseControllOff });
    next.AddXP(30);
    next.AddMoney(20);
    using (BinaryReader reader = new BinaryReader(File.OpenRead(SaveFile("Ann"))))
    {
      next.Load(reader);
    }
    // Loading Ann's save onto a player holding 30 XP and 20 money gives 40 + 30 = 70 and 5060 + 20
    // = 5080.
    Assert.Equal(new object[] { "Ann", 70, 5080 }, new object[] { next.PilotName, next.TotalXP, next.TotalMoney });
  }

  [Fact]
  public void AchievementNodeAddsAtLeastOne()
  {
    uScriptAct_AchievementAddValue node = new uScriptAct_AchievementAddValue();
    // This call comes before an AchievementManager exists and is not counted; of the later calls,
    // 0 counts as 1 and 5 counts as 5, giving 6.
    node.In(AchievementData.Type.LANDINGS, 3);
    new GameObject("AchievementManager").AddComponent<AchievementManager>();
    node.In(AchievementData.Type.LANDINGS, 0);
    node.In(AchievementData.Type.LANDINGS, 5);
    Assert.Equal(6, AchievementManager.Instance.GetAchievementValue(AchievementData.Type.LANDINGS));
    Assert.Equal(0, AchievementManager.Instance.GetAchievementValue(AchievementData.Type.MISSIONS_COMPLETED));
  }
}
