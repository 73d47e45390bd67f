// Stand-in for the engine's Keyframe: a time and a value.
namespace UnityEngine
{
  /// <summary>A key of an AnimationCurve.</summary>
  public struct Keyframe
  {
    /// <summary>Creates the key.</summary>
    public Keyframe(float time, float value)
    {
      this.time = time;
      this.value = value;
    }

    /// <summary>The key's time.</summary>
    public float time { get; }

    /// <summary>The key's value.</summary>
    public float value { get; }
  }
}
