// Stand-in for the engine's Vector2: two floats.
namespace UnityEngine
{
  /// <summary>A 2D vector.</summary>
  public struct Vector2
  {
    public float x;
    public float y;

    /// <summary>Creates the vector.</summary>
    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }
  }
}
