// The stand-in engine's frame loop, for the host (the example and the tests): each step sets the
// frame time, starts what has not started and updates every live behaviour.
using System.Collections.Generic;

namespace UnityEngine
{
  /// <summary>Runs frames of the scene.</summary>
  public static class EngineLoop
  {
    /// <summary>Runs one frame that took deltaTime seconds.</summary>
    public static void Step(float deltaTime)
    {
      Time.deltaTime = deltaTime;
      Time.unscaledTime += deltaTime;
      List<Component> behaviours = new List<Component>();
      foreach (GameObject gameObject in GameObject.Live.ToArray())
      {
        behaviours.AddRange(gameObject.Components);
      }
      foreach (Component behaviour in behaviours)
      {
        if (behaviour is MonoBehaviour && behaviour != null && !behaviour.IsStarted)
        {
          behaviour.IsStarted = true;
          behaviour.SendMessage("Start");
        }
      }
      foreach (Component behaviour in behaviours)
      {
        if (behaviour is MonoBehaviour && behaviour != null)
        {
          behaviour.SendMessage("Update");
        }
      }
    }

    /// <summary>Destroys everything in the scene.</summary>
    public static void Clear()
    {
      foreach (GameObject gameObject in GameObject.Live.ToArray())
      {
        Object.Destroy(gameObject);
      }
    }
  }
}
