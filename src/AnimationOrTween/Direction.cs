namespace AnimationOrTween
{
	/// <summary>
	/// Direction used by both the UIButtonPlayAnimation and the UITweenerPlayAnimation.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed, so negating a direction reverses it.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
