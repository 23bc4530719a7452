namespace control_comm
{
    /// <summary>
    /// A socket option.
    /// </summary>
    internal enum sockopt_e
    {
    }
}
