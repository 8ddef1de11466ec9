namespace AnimationOrTween
{
	/// <summary>
	/// Condition used by the UIButtonPlayAnimation and the UITweenerPlayAnimation
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the default, so an unset field does nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
