namespace AnimationOrTween
{
	/// <summary>
	/// Different ways of triggering the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// OnClick is the default value; appending new members keeps existing stored values valid.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
