// Stand-in for the engine's Transform: position and rotation in a parent hierarchy. Scale is kept
// but not applied to points, and setting parent keeps the local values.
using System.Collections.Generic;

namespace UnityEngine
{
  /// <summary>Position, rotation and scale of a GameObject, relative to its parent.</summary>
  public class Transform : Component
  {
    internal readonly List<Transform> Children = new List<Transform>();

    private Transform parentTransform;

    /// <summary>Position relative to the parent.</summary>
    public Vector3 localPosition { get; set; }

    /// <summary>Rotation relative to the parent.</summary>
    public Quaternion localRotation { get; set; } = Quaternion.identity;

    /// <summary>Scale relative to the parent.</summary>
    public Vector3 localScale { get; set; } = Vector3.one;

    /// <summary>The parent transform, or null at the scene's root.</summary>
    public Transform parent
    {
      get
      {
        return this.parentTransform;
      }
      set
      {
        if (this.parentTransform != null)
        {
          this.parentTransform.Children.Remove(this);
        }
        this.parentTransform = value;
        if (value != null)
        {
          value.Children.Add(this);
        }
      }
    }

    /// <summary>Position in the world.</summary>
    public Vector3 position
    {
      get
      {
        return this.parent == null ? this.localPosition : this.parent.position + this.parent.rotation * this.localPosition;
      }
    }

    /// <summary>Rotation in the world.</summary>
    public Quaternion rotation
    {
      get
      {
        return this.parent == null ? this.localRotation : this.parent.rotation * this.localRotation;
      }
    }

    /// <summary>Rotation in the world as Euler angles, each in 0..360.</summary>
    public Vector3 eulerAngles
    {
      get
      {
        return this.rotation.eulerAngles;
      }
    }

    /// <summary>A world point seen from this transform.</summary>
    public Vector3 InverseTransformPoint(Vector3 point)
    {
      return Quaternion.Inverse(this.rotation) * (point - this.position);
    }
  }
}
