namespace AnimationOrTween
{
    //--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Trigger condition: determines when the tween will start playing.
    /// </summary>

    public enum Trigger
    {
        /// <summary>
        /// The True and False variants fire on only one edge of the hover, press, activate or
        /// select state.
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
