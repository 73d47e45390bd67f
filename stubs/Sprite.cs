// Stand-in for the engine's Sprite: an image asset; missing art stays blank.
namespace UnityEngine
{
  /// <summary>A 2D image.</summary>
  public class Sprite : Object
  {
  }
}
