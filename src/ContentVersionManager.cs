/// <summary>The game's content versions.</summary>
public class ContentVersionManager
{
  /// <summary>The content version that a piece of content comes with.</summary>
  public enum ContentVersion
  {
    BASE,
    EXPANSION
  }
}
