namespace TALDEZA.QSysControl
{
    /// <summary>
    /// A communication error that native code holds through a co slot.
    /// </summary>
    internal interface ICommError
    {
    }
}
