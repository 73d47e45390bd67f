// Stand-in for the engine's Quaternion: a unit quaternion; Euler turns z, then x, then y, as the
// engine documents, and eulerAngles reads the same order back.
using System;

namespace UnityEngine
{
  /// <summary>A rotation.</summary>
  public struct Quaternion
  {
    private const float DegreesToRadians = (float)(Math.PI / 180.0);

    public float x;
    public float y;
    public float z;
    public float w;

    /// <summary>Creates the quaternion from its parts.</summary>
    public Quaternion(float x, float y, float z, float w)
    {
      this.x = x;
      this.y = y;
      this.z = z;
      this.w = w;
    }

    /// <summary>No rotation.</summary>
    public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

    /// <summary>The rotation as Euler angles (degrees, each in 0..360).</summary>
    public Vector3 eulerAngles
    {
      get
      {
        float pitch = (float)Math.Asin(Math.Clamp(-2f * (this.y * this.z - this.w * this.x), -1f, 1f));
        float yaw = (float)Math.Atan2(2f * (this.x * this.z + this.w * this.y), 1f - 2f * (this.x * this.x + this.y * this.y));
        float roll = (float)Math.Atan2(2f * (this.x * this.y + this.w * this.z), 1f - 2f * (this.x * this.x + this.z * this.z));
        return new Vector3(ToDegrees360(pitch), ToDegrees360(yaw), ToDegrees360(roll));
      }
    }

    /// <summary>Turns z degrees around z, then x around x, then y around y.</summary>
    public static Quaternion Euler(float x, float y, float z)
    {
      return AngleAxis(y, 0f, 1f, 0f) * AngleAxis(x, 1f, 0f, 0f) * AngleAxis(z, 0f, 0f, 1f);
    }

    /// <summary>The opposite rotation.</summary>
    public static Quaternion Inverse(Quaternion rotation)
    {
      return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
    }

    public static Quaternion operator *(Quaternion a, Quaternion b)
    {
      return new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
      Vector3 axis = new Vector3(rotation.x, rotation.y, rotation.z);
      Vector3 twice = Vector3.Cross(axis, point) * 2f;
      return point + twice * rotation.w + Vector3.Cross(axis, twice);
    }

    private static Quaternion AngleAxis(float degrees, float axisX, float axisY, float axisZ)
    {
      float half = degrees * DegreesToRadians * 0.5f;
      float sine = (float)Math.Sin(half);
      return new Quaternion(axisX * sine, axisY * sine, axisZ * sine, (float)Math.Cos(half));
    }

    private static float ToDegrees360(float radians)
    {
      float degrees = radians / DegreesToRadians;
      return degrees < 0f ? degrees + 360f : degrees;
    }
  }
}
