// Stand-in for the engine's Camera: the host sets which one is the main camera.
namespace UnityEngine
{
  /// <summary>A camera of the scene.</summary>
  public class Camera : Component
  {
    /// <summary>The scene's main camera.</summary>
    public static Camera main { get; set; }
  }
}
