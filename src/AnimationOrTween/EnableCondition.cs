namespace AnimationOrTween
{
    //--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Condition used to affect the object that has the animations when it becomes enabled.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// Zero is the default and leaves the object unchanged.
        /// </summary>
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}
