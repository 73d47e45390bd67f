using UnityEngine;

/// <summary>Base of the game's behaviours: the engine's Awake, Start and Update, which each script
/// overrides and calls on.</summary>
public class PropertiesCache : MonoBehaviour
{
  #region MONOBEHAVIOUR CALLS

  /// <summary>Called by the engine when the component is created.</summary>
  protected virtual void Awake()
  {
  }

  /// <summary>Called by the engine once, before the first Update.</summary>
  protected virtual void Start()
  {
  }

  /// <summary>Called by the engine every frame.</summary>
  protected virtual void Update()
  {
  }

  #endregion
}
