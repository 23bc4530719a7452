namespace TALDEZA.QSysControl
{
    /// <summary>
    /// The managed control server that native code holds through a ControlServerHandle.
    /// </summary>
    internal class ControlServer
    {
    }
}
