// Stand-in for uScript's FriendlyName attribute: node metadata for uScript's editor, nothing more.
/// <summary>The name that uScript's editor shows for a node, socket or event.</summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Event | System.AttributeTargets.Parameter)]
public class FriendlyName : System.Attribute
{
  /// <summary>Creates the attribute.</summary>
  public FriendlyName(string name)
  {
  }

  /// <summary>Creates the attribute with a tooltip.</summary>
  public FriendlyName(string name, string toolTip)
  {
  }
}
