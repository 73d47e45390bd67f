using System.IO;
using UnityEngine;

/// <summary>Writes the player's game to the current profile's save file.</summary>
public class GameSaveManager : PropertiesCache
{
  /// <summary>Ending of a profile's save file, under <see cref="Application.persistentDataPath"/>; its name is the pilot's.</summary>
  public const string SaveFileExtension = ".sav";

  /// <summary>Singleton, image of the class instance.</summary>
  public static GameSaveManager Instance { get; private set; }

  /// <summary>Writes <see cref="Player.Instance"/> to the save file of its profile; <see cref="Player.Load"/> reads it back.</summary>
  public void SaveCurrentPlayerGame()
  {
    // Without a pilot name there is no profile to save to: the progress stays in Player's no-account counters.
    if (string.IsNullOrEmpty(Player.Instance.PilotName))
      return;

    Directory.CreateDirectory(Application.persistentDataPath);
    string path = Path.Combine(Application.persistentDataPath, Player.Instance.PilotName + SaveFileExtension);
    using (BinaryWriter binaryWriter = new BinaryWriter(File.Create(path)))
    {
      Player.Instance.Save(binaryWriter);
    }
  }

  protected override void Awake()
  {
    base.Awake();
    GameSaveManager.Instance = this;
  }
}
