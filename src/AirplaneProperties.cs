/*
 * A configuration component that holds one airplane's inspector-set data (models, skins, prices,
 * stats, hangar camera and international-map settings) and exposes it through read-only
 * properties. Prices come from two methods. GetPrice checks PreserveObjectManager's build version
 * to choose between the two cost fields, and GetSellPrice scales the regular cost by the shop's
 * sell percentage. CanBePurchasedByPlayer compares the unlock level with
 * Player.Instance.CurrentLevel, so the Player singleton must already be assigned in its Awake
 * before this is read. GetInternationalUpgradePricesByIdentifier picks one of four price arrays by
 * upgrade identifier.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Elementy klasy AirplaneProperties</summary> 
public class AirplaneProperties : PropertiesCache, IPurchasable
{

  #region EDITOR REFERENCES

  [HeaderAttribute("References")]
  
  /// <summary>Game model akutralnego pliku.</summary>
  [SerializeField] string airplaneGameModelPath;

  /// <summary>Hangar model widok.</summary>
  [SerializeField] string airplaneHangarModelPath;

  [SpaceAttribute(5)]
  [SerializeField] string availableSkinsRootPath;
  /// <summary>
  /// AvailableSkinsNames returns this same List instance, so callers that add or remove names
  /// through the property change this serialized field.
  /// </summary>
  [SerializeField] List<string> availableSkinsNames;

  [SpaceAttribute(5)]
  [SerializeField] Sprite hangarAirplaneImage;

  #endregion
  #region INSPECTOR VALUES
  /// <summary>Informacja wyświetlana w UI w hangarze.</summary>
  [HeaderAttribute("Settings")]

  [SerializeField] AirplaneManager.AirplaneIdentifiers airplaneIdentificationName;

  [SerializeField] MissionManager.LicenseType airplaneLicence;
  [SerializeField] ContentVersionManager.ContentVersion airplaneContentVersion;

  [SpaceAttribute(10)]
  [SerializeField] int airplaneCost;
  /// <summary>
  /// GetPrice returns this value instead of airplaneCost only when the build version is
  /// ANDRIOD_CHINA. GetSellPrice ignores it and always uses airplaneCost.
  /// </summary>
  [SerializeField] int airplaneChinaCost;

  /// <summary>
  /// CanBePurchasedByPlayer tests availableFromTheLevel &lt;= CurrentLevel. For example, a value of
  /// 3 fails for a player at level 2 and passes at level 3. When PlayerSettings is missing,
  /// CurrentLevel is 0, so only a value of 0 or below passes.
  /// </summary>
  [TooltipAttribute("0 jest levelem 1")]
  [SerializeField] int availableFromTheLevel;

  [SerializeField] int airplaneShopPriority;
  [SerializeField] AirplaneSize approximateSize;

  [HeaderAttribute("Statistics - poprawic multiplier: max to 1.0f")]
  [SpaceAttribute(5)]
  
  /// <summary>Wartości od 0 do 1, pamietaj o miejscu na upgrade.</summary>
  [SerializeField]
  [TooltipAttribute("Wartosci od 0 do 1, pamietaj o miejscu na upgrade.")]
  float engineBaseScore; 

  [TooltipAttribute("Wartosci od 0 do 1, pamietaj o miejscu na upgrade.")]
  [SerializeField] float handlingBaseScore;

  [SerializeField]
  [TooltipAttribute("Wartosci od 0 do 1, pamietaj o miejscu na upgrade.")]
  float accelerationBaseScore;

  [TooltipAttribute("Wartosci od 0 do 1, pamietaj o miejscu na upgrade.")]
  [SerializeField] float landingBaseScore;

  [TooltipAttribute("Wartosci od 0 do 1, pamietaj o miejscu na upgrade.")]
  [SerializeField] float durabilityBaseScore;

  #endregion
  #region PURCHASE INTERFACE VALUES

  /// <summary>
  /// The initializer of 50 only applies when the component is first added; a value saved in the
  /// inspector replaces it.
  /// </summary>
  [SerializeField] int buyXPPoints = 50;

  #endregion

  #region HANGAR CAMERA SETTINGS

  /// <summary>
  /// These angle and zoom defaults are starting values only; HangarCameraAngle and HangarCameraZoom
  /// hand them out unchanged.
  /// </summary>
  [HeaderAttribute("Hangar settings")]
  [SpaceAttribute(5)]
  [SerializeField] UnityEngine.Vector2 hangarCameraAngle = new UnityEngine.Vector2(13f, -131f);

  /// <summary>
  /// Nothing here clamps this value, so the 100–350 range given on HangarCameraZoom is kept only by
  /// whatever is typed in the inspector.
  /// </summary>
  [SerializeField] float hangarCameraZoom = 100f;

  #endregion
  #region INTERNATIONAL AIRPORT INITIAL SETTINGS

  [HeaderAttribute("International settings")]
  [SerializeField] float fuelUsagePerKilometer = 0.1f;
  [SerializeField] int maxSpeedInKilometersPerHour = 500;
  [SerializeField] float maxFlightDistanceInKilometers = 100000;

  [SpaceAttribute(10)]
  [SerializeField] float moneyMultiplier = 1;
  [SerializeField] float xpMultiplier = 1;

  /// <summary>
  /// Each of the four arrays defaults to the same three entries. The properties return the array
  /// instances themselves, so writing into a returned array changes the stored prices.
  /// </summary>
  [SpaceAttribute(10)]
  [SerializeField] int[] conservationUpgradePrices = { 1000, 2000, 5000 };
  [SerializeField] int[] economicalConsumptionUpgradePrices = { 1000, 2000, 5000 };
  [SerializeField] int[] internationalEngineUpgradePrices = { 1000, 2000, 5000 };
  /// <summary>
  /// Returned for any identifier that is not CONSERVATION, ECONOMICAL_CONSUMPTION or ENGINE.
  /// </summary>
  [SerializeField] int[] defaultInternationalUpgradePrices = { 1000, 2000, 5000 };

  #endregion
  #region IPURCHASABLE INTERFACE
  
  /// <summary>Czy obiekt może zostać zakupiony przez gracza?</summary>
  public bool CanBePurchasedByPlayer { get { return this.AvailableFromTheLevel <= Player.Instance.CurrentLevel; } }

  #endregion

  #region PROPERTIES

  /// <summary>Current path to airplane path (for the game).</summary> 
  public string AirplaneGameModelPath { get { return this.airplaneGameModelPath; } }

  /// <summary>Current path to airplane path (for the hangar).</summary> 
  public string AirplaneHangarModelPath { get { return this.airplaneHangarModelPath; } }

  public string AvailableSkinsRootPath { get { return this.availableSkinsRootPath; } }
  public List<string> AvailableSkinsNames { get { return this.availableSkinsNames; } }
  /// <summary>Image of the airplane for people to see.</summary> 
  public Sprite HangarAirplaneImage { get { return this.hangarAirplaneImage; } }

  /// <summary>Key of the translated airplane name.</summary>
  public string AirplaneNameKey { get { return this.AirplaneIdentificationName.ToString(); } }

  /// <summary>Translated name of the airplane</summary> 
  public string AirplaneFullName { get { return LanguageManager.Instance.GetFinalTextForCurrentLanguage(this.AirplaneNameKey); } }

  /// <summary>Airplane identifier</summary> 
  public AirplaneManager.AirplaneIdentifiers AirplaneIdentificationName { get { return this.airplaneIdentificationName; } }

  /// <summary>Airplane license</summary> 
  public MissionManager.LicenseType AirplaneLicence { get { return this.airplaneLicence; } }

  /// <summary>Version of th airplane</summary> 
  public ContentVersionManager.ContentVersion AirplaneContentVersion { get { return this.airplaneContentVersion; } }

  /// <summary>Airplane cost</summary> 
  protected int AirplaneCost { get { return this.airplaneCost; } }

  /// <summary>Level of the player, for which the airplane will be available (0 is for level 1).</summary> 
  public int AvailableFromTheLevel { get { return this.availableFromTheLevel; } }

  /// <summary>Shop airplane priority (display order)</summary> 
  public int AirplaneShopPriority { get { return this.airplaneShopPriority; } }

  /// <summary>Approximate size of the airplane.</summary> 
  public AirplaneProperties.AirplaneSize ApproximateSize { get { return this.approximateSize; } }

  public int BuyXPPoints { get { return this.buyXPPoints; } }

  #region HANGAR CAMERA SETTINGS

  /// <summary>Definition informujący o kącie patrzenia wewnątrz hangaru.</summary> 
  public UnityEngine.Vector2 HangarCameraAngle { get { return this.hangarCameraAngle; } }

  /// <summary>Dedfinition of the camera zoom (min/max 100-350).</summary> 
  public float HangarCameraZoom { get { return this.hangarCameraZoom; } }

  #endregion

  #region INTERNATIONAL AIRPORT INITIAL SETTINGS

  public float FuelUsagePerKilometer { get { return this.fuelUsagePerKilometer; } }
  public int MaxSpeedInKilometersPerHour { get { return this.maxSpeedInKilometersPerHour; } }
  public float MaxFlightDistanceInKilometers { get { return this.maxFlightDistanceInKilometers; } }
  public float MoneyMultiplier { get { return this.moneyMultiplier; } }
  public float XPMultiplier { get { return this.xpMultiplier; } }
  public int[] ConservationUpgradePrices { get { return this.conservationUpgradePrices; } }
  public int[] EconomicalConsumptionUpgradePrices { get { return this.economicalConsumptionUpgradePrices; } }
  public int[] InternationalEngineUpgradePrices { get { return this.internationalEngineUpgradePrices; } }
  public int[] DefaultInternationalUpgradePrices { get { return this.defaultInternationalUpgradePrices; } }
  
  #endregion
  #region BASE STATISTICS ATTRIBUTES RAW DATA

  /// <summary>
  /// These raw inspector values are returned unscaled and unclamped. The 0–1 range described in the
  /// field tooltips is not checked here.
  /// </summary>
  public float EngineBaseScore { get { return this.engineBaseScore; } }
  public float HandlingBaseScore { get { return this.handlingBaseScore; } }
  public float AccelerationBaseScore { get { return this.accelerationBaseScore; } }
  public float LandingBaseScore { get { return this.landingBaseScore; } }
  public float DurabilityBaseScore { get { return this.durabilityBaseScore; } }

  #endregion

  /// <summary>Pobiera tablicę z cenami dla wszystkich upgrade'ów dla danego samolotu w zależności od 
  /// identyfikatora upgrade'u.</summary>
  /// <param name="identifier">Identyfikator upgrade'u.</param>
  /// <returns>Tablica z kosztami upgrade'ów.</returns> 
  public int[] GetInternationalUpgradePricesByIdentifier(InternationalAirplaneUpgrade.UpgradeIdentifier identifier)
  {
    // Three identifiers map to their own arrays, and any other value falls through to the default
    // array, so the method never returns a different field. It returns null only if the serialized
    // array itself is null.
    switch (identifier)
    {
      case InternationalAirplaneUpgrade.UpgradeIdentifier.CONSERVATION:
        return this.ConservationUpgradePrices;
      case InternationalAirplaneUpgrade.UpgradeIdentifier.ECONOMICAL_CONSUMPTION:
        return this.EconomicalConsumptionUpgradePrices;
      case InternationalAirplaneUpgrade.UpgradeIdentifier.ENGINE:
        return this.InternationalEngineUpgradePrices;
      default:
        return this.DefaultInternationalUpgradePrices;
    }
  }

  /// <summary>Zwraca cenę obiektu (obecnie walutę game) biorąc pod uwagę wersje budowanej aplikacji.</summary>
  public int GetPrice()
  {
    // This needs PreserveObjectManager.Instance, which that manager assigns in its Awake. With
    // airplaneCost 1000 and airplaneChinaCost 800, an ANDRIOD_CHINA build gets 800 and every other
    // build type, including NONE, gets 1000.
    return PreserveObjectManager.Instance.CurrentBuildVersionType == PreserveObjectManager.BuildVersionType.ANDRIOD_CHINA 
      ? this.airplaneChinaCost 
      : this.AirplaneCost;
  }

  /// <summary>Zwraca cenę przeliczoną jako procent obecnej ceny <see cref="AirplaneCost"/>.</summary>
  /// <seealso cref="ShopSettings.SellPricePercentage"/>
  public int GetSellPrice()
  {
    // The cast to int truncates toward zero. A cost of 1000 with a percentage of 0.35 gives 350,
    // and a cost of 999 with 0.5 gives 499.5, which becomes 499. The base is AirplaneCost even in
    // a China build, so the sell price is not derived from airplaneChinaCost.
    return (int)(this.AirplaneCost * ShopSettings.Instance.SellPricePercentage);
  }

  #region SIZE PROPERTIES

  /// <summary>Airplane size</summary> 
  public enum AirplaneSize
  {
    /// <summary>
    /// The declaration order fixes the underlying values SMALL = 0, MEDIUM = 1 and LARGE = 2, which
    /// Unity stores for the serialized approximateSize field. Reordering or inserting members
    /// changes what existing saved values mean.
    /// </summary>
    SMALL,
    MEDIUM,
    LARGE
  }

  #endregion

  #endregion

  #region INITIALIZATION AND MONOBEHAVIOUR CALLS

  /// <summary>
  /// Each lifecycle override here only forwards to PropertiesCache and adds no behavior of its own.
  /// </summary>
  protected override void Start()
  {
    base.Start();
  }

  protected override void Update()
  {
    base.Update();
  }

  protected override void Awake()
  {
    base.Awake();
  }

  #endregion
}
