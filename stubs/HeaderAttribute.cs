// Stand-in for the engine's Header attribute: an inspector caption, nothing more.
namespace UnityEngine
{
  /// <summary>Caption shown above a field in the inspector.</summary>
  [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
  public class HeaderAttribute : System.Attribute
  {
    /// <summary>Creates the caption.</summary>
    public HeaderAttribute(string header)
    {
    }
  }
}
