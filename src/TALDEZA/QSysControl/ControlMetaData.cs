namespace TALDEZA.QSysControl
{
    /// <summary>
    /// What a control aspect describes; GetControlMetaData maps aspect codes 1 to 7 onto Range to Legend.
    /// </summary>
    internal enum ControlMetaData
    {
        None,
        Range,
        Choices,
        Color,
        IsIndeterminate,
        IsHidden,
        IsDisabled,
        Legend
    }
}
