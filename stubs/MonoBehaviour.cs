// Stand-in for the engine's MonoBehaviour: a component that the frame loop (EngineLoop) starts and
// updates.
namespace UnityEngine
{
  /// <summary>Base of the scripts.</summary>
  public class MonoBehaviour : Component
  {
  }
}
