namespace control_lib
{
    /// <summary>
    /// The engine's redundancy state.
    /// </summary>
    internal enum redundancy_state_e
    {
    }
}
