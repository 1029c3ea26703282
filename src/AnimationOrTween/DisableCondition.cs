namespace AnimationOrTween
{
    //--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Disable condition to use when the animation finishes playing.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// The sign matches the Direction value after which the object is disabled.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
