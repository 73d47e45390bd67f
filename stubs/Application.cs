// Stand-in for the engine's Application: the host sets its state.
namespace UnityEngine
{
  /// <summary>What the game runs in.</summary>
  public static class Application
  {
    /// <summary>True when running in the editor.</summary>
    public static bool isEditor { get; set; }

    /// <summary>The folder where the game keeps its saves.</summary>
    public static string persistentDataPath { get; set; }
  }
}
