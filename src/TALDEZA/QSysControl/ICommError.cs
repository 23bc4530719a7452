namespace TALDEZA.QSysControl
{
    /// <summary>
    /// A communication error that native code holds through a CommErrorHandle.
    /// </summary>
    internal interface ICommError
    {
    }
}
