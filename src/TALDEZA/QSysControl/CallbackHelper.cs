namespace TALDEZA.QSysControl
{
    /// <summary>
    /// Managed callback helper that native code holds through an aah slot.
    /// </summary>
    internal class CallbackHelper
    {
    }
}
