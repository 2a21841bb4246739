namespace AnimationOrTween
{
	/// <summary>
	/// Direction in which animation ends up.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signs, so Forward and Reverse can be used as a direction factor.
		/// </summary>
		Reverse = -1, // Animating towards the start of the sequence
		Toggle  = 0,  // Toggle the direction
		Forward = 1,  // Animating towards the end of the sequence
	}

	/// <summary>
	/// Object enable condition when animating.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Object disabling condition after animation is done.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction, so the condition can be compared with the direction that just
		/// finished.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
