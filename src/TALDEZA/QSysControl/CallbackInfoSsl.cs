namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed TLS callback data that native code holds through a CallbackInfoSslHandle.
    /// </summary>
    internal class CallbackInfoSsl
    {
    }
}
