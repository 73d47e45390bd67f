using System.IO;
using UnityEngine;

/// <summary>The players' profiles, one save file each.</summary>
public class ProfileManager : PropertiesCache
{
  /// <summary>Singleton, image of the class instance.</summary>
  public static ProfileManager Instance { get; private set; }

  /// <summary>Number of profiles that the game keeps.</summary>
  public int ProfilesCount
  {
    get
    {
      return Directory.Exists(Application.persistentDataPath)
        ? Directory.GetFiles(Application.persistentDataPath, "*" + GameSaveManager.SaveFileExtension).Length
        : 0;
    }
  }

  protected override void Awake()
  {
    base.Awake();
    ProfileManager.Instance = this;
  }
}
