/// <summary>
/// Route step kinds, with None at -1 and then Chapter, Battle and Treasure from 0.
/// </summary>
public enum RouteStepType
{
	None = -1,
	Chapter,
	Battle,
	Treasure
}
