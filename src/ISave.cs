using System.IO;

/// <summary>An object that is written to a save file and read back from it.</summary>
public interface ISave
{
  /// <summary>Reads the object from the stream, in the order that Save wrote it.</summary>
  void Load(BinaryReader binaryReader);

  /// <summary>Writes the object to the stream.</summary>
  void Save(BinaryWriter binaryWriter);
}
