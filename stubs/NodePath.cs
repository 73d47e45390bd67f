// Stand-in for uScript's NodePath attribute: node metadata for uScript's editor, nothing more.
/// <summary>The node's place in uScript's node menu.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class NodePath : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public NodePath(string path)
  {
  }
}
