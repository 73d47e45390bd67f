/*
 * Adds a count to an achievement through the AchievementManager singleton. The amount is clamped
 * to at least 1, and nothing happens when no manager instance exists.
 */
using UnityEngine;

[NodePath("Actions/Achievements")]
[FriendlyName("Achievement Add Value")]
public class uScriptAct_AchievementAddValue : uScriptLogic
{
	public uScriptAct_AchievementAddValue()
	{
	}

	[FriendlyName("Out")]
	public bool Out
	{
		get
		{
			return true;
		}
	}

	[FriendlyName("In")]
	public void In([FriendlyName("Achievement type")] AchievementData.Type type, [FriendlyName("Value to add")] int value = 1)
	{
		// A value of 0 or -5 is raised to 1, so every call adds at least one.
		if (value < 1) {
			value = 1;
		}
		if (AchievementManager.Instance != null) {
			AchievementManager.Instance.AchievementAddValue(type, value);
		}
	}
}
