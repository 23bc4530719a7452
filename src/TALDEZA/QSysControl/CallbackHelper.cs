namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed callback helper that native code holds through a CallbackHelperHandle.
    /// </summary>
    internal class CallbackHelper
    {
    }
}
