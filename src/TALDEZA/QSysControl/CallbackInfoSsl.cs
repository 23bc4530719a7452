namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed TLS callback data that native code holds through an aad slot.
    /// </summary>
    internal class CallbackInfoSsl
    {
    }
}
