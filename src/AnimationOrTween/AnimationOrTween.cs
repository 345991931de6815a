namespace AnimationOrTween
{
	/// <summary>
	/// Whether to enable a disabled target before playing, or ignore its disabled state.
	/// </summary>
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	};

	/// <summary>
	/// Tween stopping condition, is used with 'disableWhenFinished' functionality.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction (Forward 1, Reverse -1), so the two can be compared numerically.
		/// </summary>
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1,
	};

	/// <summary>
	/// Which way is the tween supposed to play?
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
