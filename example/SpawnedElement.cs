using System.Collections.Generic;
using UnityEngine;

/// <summary>Part of the example's prefabs: each copy that wakes in the scene is listed, so that the
/// example can show what PreserveObjectManager spawned and where.</summary>
public class SpawnedElement : MonoBehaviour
{
  /// <summary>Every copy that has woken, in order.</summary>
  public static readonly List<SpawnedElement> Awoken = new List<SpawnedElement>();

  private void Awake()
  {
    Awoken.Add(this);
  }
}
