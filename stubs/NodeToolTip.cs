// Stand-in for uScript's NodeToolTip attribute: node metadata for uScript's editor, nothing more.
/// <summary>The node's tooltip.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class NodeToolTip : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public NodeToolTip(string toolTip)
  {
  }
}
