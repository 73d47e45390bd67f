// Stand-in for uScript's NodeAuthor attribute: node metadata for uScript's editor, nothing more.
/// <summary>The node's author.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class NodeAuthor : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public NodeAuthor(string author, string authorUrl)
  {
  }
}
