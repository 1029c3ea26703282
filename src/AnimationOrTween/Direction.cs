namespace AnimationOrTween
{
    //--------------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// Direction the animation should play in.
    /// </summary>

    public enum Direction
    {
        /// <summary>
        /// The values are signed so that they can act as a play direction multiplier.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
