// Stand-in for the engine's GameObject: holds components, wakes each one as it is added, clones
// itself for Instantiate and passes messages (OnBecameVisible...) to its behaviours.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  /// <summary>An object of the scene, with a transform and components.</summary>
  public class GameObject : Object
  {
    internal static readonly List<GameObject> Live = new List<GameObject>();

    internal readonly List<Component> Components = new List<Component>();

    /// <summary>Creates an object in the scene, with its transform.</summary>
    public GameObject(string name)
    {
      this.name = name;
      this.transform = this.Attach<Transform>();
      Live.Add(this);
    }

    /// <summary>The object's transform.</summary>
    public Transform transform { get; private set; }

    /// <summary>Adds a component; it gets Awake at once.</summary>
    public T AddComponent<T>() where T : Component
    {
      return this.AddComponent<T>(null);
    }

    /// <summary>Adds a component whose serialized fields are set first, as a scene or prefab file
    /// holds them (an anonymous object: field name = value); then it gets Awake.</summary>
    public T AddComponent<T>(object serializedFields) where T : Component
    {
      T component = this.Attach<T>();
      SerializedData.Apply(component, serializedFields);
      component.SendMessage("Awake");
      return component;
    }

    /// <summary>The first component of type T, or null.</summary>
    public T GetComponent<T>()
    {
      foreach (Component component in this.Components)
      {
        if (component is T found)
        {
          return found;
        }
      }
      return default(T);
    }

    internal void SendMessage(string methodName)
    {
      foreach (Component component in this.Components.ToArray())
      {
        component.SendMessage(methodName);
      }
    }

    internal GameObject Clone()
    {
      GameObject clone = new GameObject(this.name + "(Clone)");
      clone.transform.localPosition = this.transform.localPosition;
      clone.transform.localRotation = this.transform.localRotation;
      clone.transform.localScale = this.transform.localScale;
      foreach (Component component in this.Components)
      {
        if (component is Transform)
        {
          continue;
        }
        Component copy = component.Copy();
        copy.gameObject = clone;
        clone.Components.Add(copy);
      }
      clone.SendMessage("Awake");
      return clone;
    }

    internal override void MarkDestroyed()
    {
      base.MarkDestroyed();
      Live.Remove(this);
      foreach (Component component in this.Components)
      {
        component.IsDestroyed = true;
      }
      foreach (Transform child in this.transform.Children.ToArray())
      {
        Destroy(child.gameObject);
      }
    }

    private T Attach<T>() where T : Component
    {
      T component = (T)Activator.CreateInstance(typeof(T), true);
      component.gameObject = this;
      this.Components.Add(component);
      return component;
    }
  }
}
