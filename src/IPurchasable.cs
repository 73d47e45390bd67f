/// <summary>What an object offers the shop.</summary>
public interface IPurchasable
{
  /// <summary>Can the player buy it now?</summary>
  bool CanBePurchasedByPlayer { get; }

  /// <summary>The price for the current build.</summary>
  int GetPrice();

  /// <summary>What the player gets for selling it.</summary>
  int GetSellPrice();
}
