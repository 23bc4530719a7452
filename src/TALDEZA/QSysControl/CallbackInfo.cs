namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed callback data that native code holds through an ig slot.
    /// </summary>
    internal class CallbackInfo
    {
    }
}
