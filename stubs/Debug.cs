// Stand-in for the engine's Debug: logs go to the console; rays are not drawn (no renderer).
// isDebugBuild is the engine's state: the host sets it.
using System;

namespace UnityEngine
{
  /// <summary>Logging and debug drawing.</summary>
  public static class Debug
  {
    /// <summary>True in a Development Build.</summary>
    public static bool isDebugBuild { get; set; }

    /// <summary>Writes a message to the log.</summary>
    public static void Log(object message)
    {
      Console.WriteLine(message);
    }

    /// <summary>Writes a warning to the log.</summary>
    public static void LogWarning(object message)
    {
      Console.WriteLine("Warning: " + message);
    }

    /// <summary>Draws a ray in the scene view; there is none here.</summary>
    public static void DrawRay(Vector3 start, Vector3 direction)
    {
    }
  }
}
