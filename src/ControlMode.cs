/// <summary>Who flies an axis: the player by hand, or an autopilot.</summary>
public enum ControlMode
{
	MANUAL,
	AUTOMATIC
}
