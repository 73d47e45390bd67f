/// <summary>The player's stick input.</summary>
public class InputAction
{
	/// <summary>The full stick value.</summary>
	public const float MaxValue = 1.0f;
}
