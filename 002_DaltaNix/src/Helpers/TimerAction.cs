namespace DaltaNix.Helpers
{
    /// <summary>
    /// The move that a held nudge button repeats on each timer tick: a translation or rotation
    /// along one axis, or None when no button is held.
    /// </summary>
    public enum TimerAction
    {
        None,
        TranslateXPlus,
        TranslateXMinus,
        TranslateYPlus,
        TranslateYMinus,
        TranslateZPlus,
        TranslateZMinus,
        RotateXPlus,
        RotateXMinus,
        RotateYPlus,
        RotateYMinus,
        RotateZPlus,
        RotateZMinus
    }
}
