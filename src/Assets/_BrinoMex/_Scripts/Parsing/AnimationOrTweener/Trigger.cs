namespace AnimationOrTween
{
	/// <summary>
	/// Each of the commands below has reversed functionality when played in reverse.
	/// OnHover(true) becomes OnHover(false), and so on.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// When clicked, the animation plays forward, other way around on release.
		/// </summary>
		
		OnClick,

		OnHover,

		OnPress,

		/// <summary>
		/// OnHover and OnPress are ambigious when used on anything but a button as they both become true when the mouse is entered on mouse-based platforms.
		/// </summary>

		OnHoverTrue,
		OnHoverFalse,

		/// <summary>
		/// Triggers only if the object is actually a button.
		/// </summary>

		OnPressTrue,
		OnPressFalse,

		/// <summary>
		/// UICheckbox only. True when checked, false when not.
		/// </summary>

		OnActivate,
		OnActivateTrue,
		OnActivateFalse,

		/// <summary>
		/// UIButton double-click event
		/// </summary>

		OnDoubleClick,

		/// <summary>
		/// True if the button is the current selection (mirrors the 'selected' flag).
		/// </summary>

		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
