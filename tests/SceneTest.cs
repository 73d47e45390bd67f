using System;
using System.IO;
using UnityEngine;
using Xunit;

// Singletons and engine time are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene holding GameplayActions, with a fresh save folder.</summary>
public abstract class SceneTest : IDisposable
{
  protected const float FrameTime = 0.02f;

  protected SceneTest()
  {
    EngineLoop.Clear();
    Application.persistentDataPath = Directory.CreateTempSubdirectory("flight-tests-").FullName;
    Application.isEditor = false;
    Debug.isDebugBuild = false;
    Camera.main = null;
    new GameObject("GameplayActions").AddComponent<GameplayActions>();
  }

  public void Dispose()
  {
    EngineLoop.Clear();
    Directory.Delete(Application.persistentDataPath, true);
  }

  /// <summary>Runs frames, giving the input before each one.</summary>
  protected static void Run(float seconds, Action input = null)
  {
    for (float time = 0f; time < seconds - FrameTime / 2f; time += FrameTime)
    {
      if (input != null)
      {
        input();
      }
      EngineLoop.Step(FrameTime);
    }
  }
}
