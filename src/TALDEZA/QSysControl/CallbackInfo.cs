namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed callback data that native code holds through a CallbackInfoHandle.
    /// </summary>
    internal class CallbackInfo
    {
    }
}
