// Stand-in for the engine's SerializeField attribute: marks a private field as inspector data.
namespace UnityEngine
{
  /// <summary>Marks a private field as data that a scene or prefab sets.</summary>
  [System.AttributeUsage(System.AttributeTargets.Field)]
  public class SerializeField : System.Attribute
  {
  }
}
