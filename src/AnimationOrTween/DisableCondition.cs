namespace AnimationOrTween
{
	/// <summary>
	/// Condition used by the UIButtonPlayAnimation and the UITweenerPlayAnimation
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Sign matches Direction: -1 pairs with Reverse, 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
