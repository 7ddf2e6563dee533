/*
 * Fixed values of the characters: how many there are, what each costs to unlock, and the jump and
 * start speeds each one runs with.
 */
public static class ConstValue
{
	public const int PlayerCount = 5;

	/// <summary>
	/// Indexed by player number - 1; player 1 is free.
	/// </summary>
	public static int[] UnlockPlayerCoin = { 0, 1000, 3000, 6000, 10000 };

	/// <summary>
	/// Indexed 0 to 4, one per character.
	/// </summary>
	public static float[] JumpSpeed = { 5.55f, 5.55f, 5.55f, 5.55f, 5.55f };

	/// <summary>
	/// Indexed 1 to 5 by player number, as StartGame reads it; entry 0 is not used.
	/// </summary>
	public static float[] StartSpeed = { 5f, 5f, 5f, 5f, 5f, 5f };
}
