namespace TALDEZA.QSysControl
{
    /// <summary>
    /// The managed control server that native code holds through an lf slot.
    /// </summary>
    internal class ControlServer
    {
    }
}
