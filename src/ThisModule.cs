/// <summary>
/// Marks this module: its Module is the one whose method tokens ResolveMethodPointer resolves.
/// </summary>
internal class ThisModule
{
}
