/// <summary>
/// A container base with no debug state.
/// </summary>
internal struct _Container_base0
{
}
