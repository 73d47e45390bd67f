// Stand-in for uScript's uScriptLogic, the base of the action nodes; the graph that calls the
// nodes' inputs is the host's part.
/// <summary>Base of uScript's action nodes.</summary>
public class uScriptLogic
{
}
