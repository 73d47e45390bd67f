using UnityEngine;

/// <summary>The shop's settings.</summary>
public class ShopSettings : PropertiesCache
{
  [TooltipAttribute("Czesc ceny (0 do 1), ktora gracz dostaje przy sprzedazy.")]
  [SerializeField] float sellPricePercentage = 0.5f;

  /// <summary>Singleton, image of the class instance.</summary>
  public static ShopSettings Instance { get; private set; }

  /// <summary>The part of the price (0 to 1) that the player gets for selling.</summary>
  public float SellPricePercentage { get { return this.sellPricePercentage; } }

  protected override void Awake()
  {
    base.Awake();
    ShopSettings.Instance = this;
  }
}
