// Stand-in for the engine's Space attribute: an inspector gap, nothing more.
namespace UnityEngine
{
  /// <summary>Gap shown above a field in the inspector.</summary>
  [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
  public class SpaceAttribute : System.Attribute
  {
    /// <summary>Creates the gap.</summary>
    public SpaceAttribute(float height)
    {
    }
  }
}
