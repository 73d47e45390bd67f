// Stand-in for the engine's AnimationCurve: keys without tangents, evaluated linearly between them
// and held at the first and last key outside them.
namespace UnityEngine
{
  /// <summary>A value over time, set by keys.</summary>
  public class AnimationCurve
  {
    /// <summary>Creates a curve through the keys, in time order.</summary>
    public AnimationCurve(params Keyframe[] keys)
    {
      this.keys = keys;
    }

    /// <summary>The keys, in time order.</summary>
    public Keyframe[] keys { get; private set; }

    /// <summary>Number of keys.</summary>
    public int length { get { return this.keys.Length; } }

    /// <summary>A straight line between two keys.</summary>
    public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
    {
      return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
    }

    /// <summary>The curve's value at the time.</summary>
    public float Evaluate(float time)
    {
      if (this.keys.Length == 0)
      {
        return 0f;
      }
      if (time <= this.keys[0].time)
      {
        return this.keys[0].value;
      }
      for (int i = 1; i < this.keys.Length; i++)
      {
        Keyframe start = this.keys[i - 1];
        Keyframe end = this.keys[i];
        if (time <= end.time)
        {
          return start.value + (end.value - start.value) * (time - start.time) / (end.time - start.time);
        }
      }
      return this.keys[this.keys.Length - 1].value;
    }
  }
}
