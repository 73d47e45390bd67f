// Stand-in for the engine's Camera: the host sets which one is current.
namespace UnityEngine
{
  /// <summary>A camera of the scene.</summary>
  public class Camera : Component
  {
    /// <summary>The camera that renders now.</summary>
    public static Camera current { get; set; }
  }
}
