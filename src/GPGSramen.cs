/// <summary>
/// Holds achievement and leaderboard identifier strings as public compile-time constants, with no
/// state or methods.
/// </summary>
public static class GPGSramen{

	/// <summary>
	/// Because these are const, C# copies each value into every compiled caller, so a caller in
	/// another assembly keeps the old string until it is rebuilt.
	/// </summary>
	public const string achievement_first_ramen_order = "YOUR_ACHIEVEMENT_ID_FIRST_RAMEN_ORDER";
	public const string leaderboard_size = "YOUR_LEADERBOARD_ID_SIZE";
	/// <summary>
	/// The blotch-size constants are not declared in threshold order, and their declaration order
	/// has no effect on their values.
	/// </summary>
	public const string achievement_blotch_size_record_over_21_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_21_CM";
	public const string achievement_blotch_size_record_over_18_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_18_CM";
	public const string achievement_blotch_size_record_over_12_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_12_CM";
	public const string achievement_blotch_size_record_over_9_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_9_CM";
	public const string achievement_blotch_size_record_over_3_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_3_CM";
	public const string leaderboard_counter = "YOUR_LEADERBOARD_ID_COUNTER";
	public const string achievement_counter_stop = "YOUR_ACHIEVEMENT_ID_COUNTER_STOP";
	public const string achievement_blotch_size_record_over_24_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_24_CM";
	public const string achievement_blotch_size_record_over_15_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_15_CM";
	public const string achievement_first_bowl_order = "YOUR_ACHIEVEMENT_ID_FIRST_BOWL_ORDER";
	public const string achievement_blotch_size_record_over_6_cm = "YOUR_ACHIEVEMENT_ID_BLOTCH_SIZE_OVER_6_CM";
}
