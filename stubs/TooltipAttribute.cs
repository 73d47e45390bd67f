// Stand-in for the engine's Tooltip attribute: an inspector hint, nothing more.
namespace UnityEngine
{
  /// <summary>Hint shown over a field in the inspector.</summary>
  [System.AttributeUsage(System.AttributeTargets.Field)]
  public class TooltipAttribute : System.Attribute
  {
    /// <summary>Creates the hint.</summary>
    public TooltipAttribute(string tooltip)
    {
    }
  }
}
