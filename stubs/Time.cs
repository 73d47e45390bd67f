// Stand-in for the engine's Time: EngineLoop.Step sets it each frame.
namespace UnityEngine
{
  /// <summary>Frame time.</summary>
  public static class Time
  {
    /// <summary>Seconds that the last frame took.</summary>
    public static float deltaTime { get; internal set; }

    /// <summary>Seconds since the start, whatever the time scale.</summary>
    public static float unscaledTime { get; internal set; }
  }
}
