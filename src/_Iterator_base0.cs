/// <summary>
/// An iterator base with no debug state.
/// </summary>
internal struct _Iterator_base0
{
}
