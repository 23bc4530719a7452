namespace control_comm
{
    /// <summary>
    /// The end-of-message marker of an ASCII stream.
    /// </summary>
    internal enum ascii_eom_e
    {
    }
}
