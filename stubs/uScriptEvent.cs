// Stand-in for uScript's uScriptEvent, the base of the event nodes; the graph that subscribes to
// their events is the host's part.
/// <summary>Base of uScript's event nodes.</summary>
public class uScriptEvent : UnityEngine.MonoBehaviour
{
}
