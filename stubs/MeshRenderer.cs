// Stand-in for the engine's MeshRenderer: nothing is drawn and nothing is culled, so a renderer is
// seen while it is enabled; turning it on or off sends OnBecameVisible or OnBecameInvisible to its
// GameObject.
namespace UnityEngine
{
  /// <summary>Draws a mesh.</summary>
  public class MeshRenderer : Component
  {
    private bool isEnabled = true;

    /// <summary>Whether the mesh is drawn.</summary>
    public bool enabled
    {
      get
      {
        return this.isEnabled;
      }
      set
      {
        if (this.isEnabled == value)
        {
          return;
        }
        this.isEnabled = value;
        this.gameObject.SendMessage(value ? "OnBecameVisible" : "OnBecameInvisible");
      }
    }
  }
}
