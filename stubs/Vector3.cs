// Stand-in for the engine's Vector3: the arithmetic that the scripts use.
using System;

namespace UnityEngine
{
  /// <summary>A 3D vector (x right, y up, z forward).</summary>
  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    /// <summary>Creates the vector.</summary>
    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    /// <summary>(0, 0, 0).</summary>
    public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

    /// <summary>(1, 1, 1).</summary>
    public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

    /// <summary>(0, 0, 1).</summary>
    public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

    /// <summary>Distance between two points.</summary>
    public static float Distance(Vector3 a, Vector3 b)
    {
      Vector3 difference = a - b;
      return (float)Math.Sqrt(difference.x * difference.x + difference.y * difference.y + difference.z * difference.z);
    }

    internal static Vector3 Cross(Vector3 a, Vector3 b)
    {
      return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
      return new Vector3(a.x * d, a.y * d, a.z * d);
    }
  }
}
