// Stand-in for the engine's Object: a name, Instantiate, Destroy, and the engine's rule that a
// destroyed object compares equal to null. There is one scene, so DontDestroyOnLoad does nothing.
namespace UnityEngine
{
  /// <summary>Base of everything that the engine keeps in a scene.</summary>
  public class Object
  {
    /// <summary>The object's name.</summary>
    public string name { get; set; }

    internal bool IsDestroyed { get; set; }

    /// <summary>Clones a GameObject with its components; the clone is named "name(Clone)".</summary>
    public static GameObject Instantiate(GameObject original)
    {
      return original.Clone();
    }

    /// <summary>Removes the object from the scene and from the frame loop.</summary>
    public static void Destroy(Object target)
    {
      if (target != null)
      {
        target.MarkDestroyed();
      }
    }

    /// <summary>Keeps the object across scene loads; the stand-in never unloads a scene.</summary>
    public static void DontDestroyOnLoad(Object target)
    {
    }

    internal virtual void MarkDestroyed()
    {
      this.IsDestroyed = true;
    }

    public static bool operator ==(Object left, Object right)
    {
      bool leftIsNull = (object)left == null || left.IsDestroyed;
      bool rightIsNull = (object)right == null || right.IsDestroyed;
      return leftIsNull || rightIsNull ? leftIsNull && rightIsNull : ReferenceEquals(left, right);
    }

    public static bool operator !=(Object left, Object right)
    {
      return !(left == right);
    }

    public override bool Equals(object other)
    {
      return base.Equals(other);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
