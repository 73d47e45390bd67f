// Stand-in for uScript's NodeCopyright attribute: node metadata for uScript's editor, nothing more.
/// <summary>The node's copyright line.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class NodeCopyright : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public NodeCopyright(string copyright)
  {
  }
}
