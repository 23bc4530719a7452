namespace TALDEZA.QSysControl
{
    /// <summary>
    /// A managed client that native code holds through a cm slot.
    /// </summary>
    internal class Client
    {
    }
}
