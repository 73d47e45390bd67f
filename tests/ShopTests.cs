/*
 * Checks AirplaneProperties pricing, naming and purchase level per build type and language, and
 * the save, load and naming of InternationalAirplaneProperties. The constructor adds the managers
 * these classes read, including two airports, Warsaw at index 0 and Tokyo at index 1. Seaplane
 * adds a build-specific PreserveObjectManager, a LanguageManager with only EN and PL text, and the
 * seaplane itself.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>AirplaneProperties and InternationalAirplaneProperties in a scene with the shop's managers.</summary>
public class ShopTests : SceneTest
{
  public ShopTests()
  {
    new GameObject("PlayerSettings").AddComponent<PlayerSettings>();
    new GameObject("GameSaveManager").AddComponent<GameSaveManager>();
    new GameObject("ShopSettings").AddComponent<ShopSettings>();
    new GameObject("InternationalAirportsManager").AddComponent<InternationalAirportsManager>(new
    {
      airportsCollection = new[] { new { airportLocationName = "Warsaw" }, new { airportLocationName = "Tokyo" } },
    });
  }

  private static AirplaneProperties Seaplane(PreserveObjectManager.BuildVersionType build, string language)
  {
    new GameObject("PreserveObjectManager").AddComponent<PreserveObjectManager>(new { currentBuildVersionType = build });
    new GameObject("LanguageManager").AddComponent<LanguageManager>(new
    {
      currentLanguage = language,
      translations = new[] { new { language = "EN", key = "SEAPLANE", text = "Seaplane" }, new { language = "PL", key = "SEAPLANE", text = "Wodnosamolot" } },
    });
    // The seaplane costs 999, or 700 in the China build, unlocks at level 1 and carries three
    // upgrade price arrays.
    return new GameObject("Seaplane").AddComponent<AirplaneProperties>(new
    {
      airplaneIdentificationName = AirplaneManager.AirplaneIdentifiers.SEAPLANE,
      airplaneCost = 999,
      airplaneChinaCost = 700,
      availableFromTheLevel = 1,
      conservationUpgradePrices = new[] { 1, 2 },
      economicalConsumptionUpgradePrices = new[] { 3 },
      internationalEngineUpgradePrices = new[] { 4 },
    });
  }

  [Theory]
  [InlineData(PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL, "EN", 999, "Seaplane")]
  [InlineData(PreserveObjectManager.BuildVersionType.ANDRIOD_CHINA, "ZH", 700, "SEAPLANE")]
  public void AirplaneIsPricedPerBuildSoldFromItsBaseCostAndNamedInTheLanguage(PreserveObjectManager.BuildVersionType build, string language, int price, string name)
  {
    AirplaneProperties seaplane = Seaplane(build, language);
    // The global EN row gets 999 and the translated name; the China ZH row gets 700 and the raw
    // key, since there is no ZH text.
    Assert.Equal(price, seaplane.GetPrice());
    // The sell price is 499 in both rows, so it follows the base cost of 999 and not the China
    // cost.
    Assert.Equal(499, seaplane.GetSellPrice());
    Assert.Equal(name, seaplane.AirplaneFullName);
  }

  [Fact]
  public void AirplaneCanBeBoughtFromItsLevelAndHasUpgradePricesPerIdentifier()
  {
    AirplaneProperties seaplane = Seaplane(PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL, "EN");
    Player player = new GameObject("Player").AddComponent<Player>();
    // 99 XP is still level 0; one more XP reaches level 1, the seaplane's unlock level.
    player.AddXP(99);
    Assert.False(seaplane.CanBePurchasedByPlayer);
    player.AddXP(1);
    Assert.True(seaplane.CanBePurchasedByPlayer);
    Assert.Equal(new[] { 1, 2 }, seaplane.GetInternationalUpgradePricesByIdentifier(InternationalAirplaneUpgrade.UpgradeIdentifier.CONSERVATION));
    Assert.Equal(new[] { 3 }, seaplane.GetInternationalUpgradePricesByIdentifier(InternationalAirplaneUpgrade.UpgradeIdentifier.ECONOMICAL_CONSUMPTION));
    Assert.Equal(new[] { 4 }, seaplane.GetInternationalUpgradePricesByIdentifier(InternationalAirplaneUpgrade.UpgradeIdentifier.ENGINE));
    // An identifier outside the enum yields 1000, 2000 and 5000, none of which are the seaplane's
    // own arrays.
    Assert.Equal(new[] { 1000, 2000, 5000 }, seaplane.GetInternationalUpgradePricesByIdentifier((InternationalAirplaneUpgrade.UpgradeIdentifier)99));
  }

  [Fact]
  public void InternationalAirplaneNamesItsLastAirportAndIsSavedAndLoaded()
  {
    InternationalAirplaneProperties airplane = new InternationalAirplaneProperties();
    // With no airport set, the name reads "unknown"; built with index 0, it reads Warsaw.
    Assert.Equal("unknown", airplane.LastVisitedAirportLocationName);
    Assert.Equal("Warsaw", new InternationalAirplaneProperties(0, null, new InternationalAirplanesCollection()).LastVisitedAirportLocationName);
    airplane.SetLastVisitedAirportIndex(1);
    airplane.SetIfAirplaneIsCurrentlyFlying(true);
    MemoryStream save = new MemoryStream();
    airplane.Save(new BinaryWriter(save));
    save.Position = 0;
    InternationalAirplaneProperties loaded = new InternationalAirplaneProperties();
    loaded.Load(new BinaryReader(save));
    Assert.Equal("Tokyo", loaded.LastVisitedAirportLocationName);
    Assert.True(loaded.IsCurrentlyFlying);
    // Loading an empty stream sets the airport back to unknown.
    loaded.Load(new BinaryReader(new MemoryStream()));
    Assert.Equal("unknown", loaded.LastVisitedAirportLocationName);
  }
}
