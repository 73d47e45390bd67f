// Stand-in for uScript's NodeHelp attribute: node metadata for uScript's editor, nothing more.
/// <summary>The node's help page.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class NodeHelp : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public NodeHelp(string helpUrl)
  {
  }
}
