namespace AnimationOrTween
{
	/// <summary>
	/// Event notification type -- when does it trigger.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// OnHoverTrue/False, OnPressTrue/False, OnActivateTrue/False and OnSelectTrue/False fire
		/// only on the matching state of their base event.
		/// </summary>
		OnClick, // The .OnMouseUp function must be used
		OnHover, // The .OnHover(isOver) function must be used
		OnPress, // The .OnPress(isDown) function must be used
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick, // The .OnDoubleClick() function must be used
			OnSelect, // The .OnSelectChanged() function must be used
		OnSelectTrue,
		OnSelectFalse,
	}
}
