namespace TALDEZA.QSysControl
{
    /// <summary>
    /// A managed client that native code holds through a ClientHandle.
    /// </summary>
    internal class Client
    {
    }
}
