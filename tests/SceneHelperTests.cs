/*
 * Checks which prefab copies PreserveObjectManager spawns and where, when
 * HideObjectWhenFarFromCamera turns a renderer off, and that uScript_Visibility raises its events
 * as the renderer is toggled. SpawnedElement.Awoken records each spawned copy, Spawned filters
 * that list by parent, and Tower places a camera and a tower and runs one frame before the
 * assertions.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The visibility events, HideObjectWhenFarFromCamera and PreserveObjectManager.</summary>
public class SceneHelperTests : SceneTest
{
  private static PreserveObjectManager Manager(bool spawnDebugObjectsInEditor)
  {
    // Each prefab sits at (5, 5, 5) so the tests can see that spawned copies are placed at the
    // origin instead; Awoken is cleared afterwards so the prefabs themselves are not counted.
    GameObject[] prefabs = new[] { "Audio", "IosStore", "GlobalStore", "SecondGlobalStore", "Console", "Events" }.Select(name => new GameObject(name)).ToArray();
    foreach (GameObject prefab in prefabs)
    {
      prefab.transform.localPosition = new Vector3(5f, 5f, 5f);
      prefab.AddComponent<SpawnedElement>();
    }
    SpawnedElement.Awoken.Clear();
    // Two entries share ANDRIOD_GLOBAL so the test can show that only the first matching entry is
    // spawned.
    return new GameObject("PreserveObjectManager").AddComponent<PreserveObjectManager>(new
    {
      defaultElementsToSpawnOnAwake = new[] { prefabs[0] },
      currentVersionsCollection = new object[]
      {
        new { versionType = PreserveObjectManager.BuildVersionType.IOS, elementsToSpawn = new[] { prefabs[1] } },
        new { versionType = PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL, elementsToSpawn = new[] { prefabs[2] } },
        new { versionType = PreserveObjectManager.BuildVersionType.ANDRIOD_GLOBAL, elementsToSpawn = new[] { prefabs[3] } },
      },
      debugObjectsToSpawnOnAwake = new[] { prefabs[4] },
      globalElementsToSpawnOnAwake = new[] { prefabs[5] },
      spawnDebugObjectsInEditor,
    });
  }

  private static List<string> Spawned(Transform parent)
  {
    return SpawnedElement.Awoken.Where(element => element.transform.parent == parent).Select(element => element.gameObject.name).ToList();
  }

  [Fact]
  public void ManagerSpawnsDefaultFirstVersionAndGlobalElementsOnce()
  {
    PreserveObjectManager manager = Manager(false);
    // The default element and the first global-version element go under the manager, the global
    // element goes to the scene root, and SecondGlobalStore is absent.
    Assert.Equal(new[] { "Audio", "GlobalStore" }, Spawned(manager.transform));
    Assert.Equal(new[] { "Events" }, Spawned(null));
    Assert.All(SpawnedElement.Awoken, element => Assert.Equal(0f, element.transform.localPosition.x));
    PreserveObjectManager second = Manager(false);
    // The comparison uses Unity's overloaded equality, so it also holds for a destroyed component;
    // the first manager stays the Instance.
    Assert.True(second == null);
    Assert.Same(manager, PreserveObjectManager.Instance);
    Assert.Empty(SpawnedElement.Awoken);
  }

  [Theory]
  [InlineData(false, false, false, false)]
  [InlineData(false, true, false, true)]
  [InlineData(true, true, false, false)]
  [InlineData(true, false, true, true)]
  public void DebugElementsSpawnInTheEditorWithTheToggleOrInADevelopmentBuild(bool isEditor, bool isDebugBuild, bool toggle, bool spawned)
  {
    // By row: outside the editor, only a debug build spawns Console; inside the editor, only the
    // toggle does, whatever the debug flag.
    Application.isEditor = isEditor;
    Debug.isDebugBuild = isDebugBuild;
    PreserveObjectManager manager = Manager(toggle);
    Assert.Equal(spawned, Spawned(manager.transform).Contains("Console"));
  }

  [Fact]
  public void VisibilityEventsFollowTheRenderer()
  {
    GameObject tower = new GameObject("Tower");
    MeshRenderer renderer = tower.AddComponent<MeshRenderer>();
    uScript_Visibility visibility = tower.AddComponent<uScript_Visibility>();
    renderer.enabled = false;
    List<string> events = new List<string>();
    visibility.BecameVisible += (sender, args) => events.Add("visible");
    visibility.BecameInvisible += (sender, args) => events.Add("invisible");
    // The renderer was turned off before the handlers were added, so only these two changes are
    // recorded.
    renderer.enabled = true;
    renderer.enabled = false;
    Assert.Equal(new[] { "visible", "invisible" }, events);
  }

  private static MeshRenderer Tower(Vector3 position, object settings)
  {
    // Each call puts a new main camera at the origin facing the default direction, so negative z
    // lies behind it.
    Camera.main = new GameObject("Camera").AddComponent<Camera>();
    GameObject tower = new GameObject("Tower");
    tower.transform.localPosition = position;
    MeshRenderer renderer = tower.AddComponent<MeshRenderer>();
    tower.AddComponent<HideObjectWhenFarFromCamera>(settings);
    EngineLoop.Step(FrameTime);
    return renderer;
  }

  [Theory]
  [InlineData(0f, 0f, 1001f, true, false)]
  [InlineData(0f, 0f, -99f, true, true)]
  [InlineData(0f, 0f, -101f, true, false)]
  [InlineData(0f, 0f, -101f, false, true)]
  public void RendererIsOffBeyondTheDistanceOrBehindTheCameraBeyondTheRearDistance(float x, float y, float z, bool hideWhenBehindCamera, bool visible)
  {
    // At z = 1001 the tower is past the forward distance; behind the camera, -99 stays shown, and
    // -101 is hidden only while hideWhenBehindCamera is on.
    Assert.Equal(visible, Tower(new Vector3(x, y, z), new { hideWhenBehindCamera }).enabled);
  }

  [Fact]
  public void DistanceIsCheckedAtItsInterval()
  {
    MeshRenderer renderer = Tower(new Vector3(0f, 0f, 500f), new { distanceCheckInterval = 2f });
    // Moving the camera to z = -800 puts the tower 1300 away, but the renderer changes only at the
    // next check: it is still on after 20 more frames and off after a further 10.
    Camera.main.transform.localPosition = new Vector3(0f, 0f, -800f);
    SceneTest.Run(0.4f);
    Assert.True(renderer.enabled);
    SceneTest.Run(0.2f);
    Assert.False(renderer.enabled);
  }
}
