/// <summary>
/// How far one start-up step has come; the Reset* members of Module1 put a step back to NotStarted.
/// </summary>
internal enum Progress
{
	NotStarted
}
