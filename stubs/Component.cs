// Stand-in for the engine's Component: its GameObject, transform and component lookups, and the
// engine's messages (Awake, Start, Update...) called by name on whatever declares them.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
  /// <summary>A part of a GameObject.</summary>
  public class Component : Object
  {
    /// <summary>The object this component is on.</summary>
    public GameObject gameObject { get; internal set; }

    /// <summary>The transform of its GameObject.</summary>
    public Transform transform { get { return this.gameObject.transform; } }

    internal bool IsStarted { get; set; }

    /// <summary>The first component of type T on the same GameObject, or null.</summary>
    public T GetComponent<T>()
    {
      return this.gameObject.GetComponent<T>();
    }

    /// <summary>The first component of type T on this GameObject or below it, or null.</summary>
    public T GetComponentInChildren<T>()
    {
      T[] found = this.GetComponentsInChildren<T>();
      return found.Length > 0 ? found[0] : default(T);
    }

    /// <summary>Every component of type T on this GameObject and below it, depth first.</summary>
    public T[] GetComponentsInChildren<T>()
    {
      List<T> found = new List<T>();
      Collect(this.transform, found);
      return found.ToArray();
    }

    /// <summary>The first component of type T on this GameObject or above it, or null.</summary>
    public T GetComponentInParent<T>()
    {
      for (Transform current = this.transform; current != null; current = current.parent)
      {
        T found = current.gameObject.GetComponent<T>();
        if (found != null)
        {
          return found;
        }
      }
      return default(T);
    }

    internal Component Copy()
    {
      return (Component)this.MemberwiseClone();
    }

    internal void SendMessage(string methodName)
    {
      for (System.Type type = this.GetType(); type != typeof(Component); type = type.BaseType)
      {
        MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
        if (method == null)
        {
          continue;
        }
        try
        {
          method.Invoke(this, null);
        }
        catch (TargetInvocationException exception)
        {
          ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
        }
        return;
      }
    }

    private static void Collect<T>(Transform current, List<T> found)
    {
      foreach (Component component in current.gameObject.Components)
      {
        if (component is T match)
        {
          found.Add(match);
        }
      }
      foreach (Transform child in current.Children)
      {
        Collect(child, found);
      }
    }
  }
}
