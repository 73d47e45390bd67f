/*
 * Samples a Unity AnimationCurve at the given time and writes the result to the Value output.
 */
using UnityEngine;

[FriendlyName("Evaluate Animation Curve")]
[NodePath("Actions/Get Gameplay Values")]
public class uScriptAct_EvaluateAnimationCurve : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("In")]
	public void In([FriendlyName("Animation Curve")] AnimationCurve animationCurve, [FriendlyName("Time")] float time, [FriendlyName("Value")] out float value)
	{
		// Evaluate interpolates between the curve's keys. Times outside the key range follow the
		// curve's wrap modes.
		value = animationCurve.Evaluate(time);
	}
}
