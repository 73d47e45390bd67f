// Stand-in for the engine's Mathf: the float helpers that the scripts use.
using System;

namespace UnityEngine
{
  /// <summary>Float maths.</summary>
  public static class Mathf
  {
    /// <summary>Absolute value.</summary>
    public static float Abs(float value)
    {
      return Math.Abs(value);
    }

    /// <summary>1 for zero or more, else -1.</summary>
    public static float Sign(float value)
    {
      return value >= 0f ? 1f : -1f;
    }

    /// <summary>The value kept within min..max.</summary>
    public static float Clamp(float value, float min, float max)
    {
      return value < min ? min : value > max ? max : value;
    }

    /// <summary>Moves current towards target by at most maxDelta.</summary>
    public static float MoveTowards(float current, float target, float maxDelta)
    {
      return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
    }

    /// <summary>The shortest turn from current to target, in -180..180 degrees.</summary>
    public static float DeltaAngle(float current, float target)
    {
      float difference = (target - current) % 360f;
      if (difference > 180f)
      {
        difference -= 360f;
      }
      else if (difference < -180f)
      {
        difference += 360f;
      }
      return difference;
    }
  }
}
