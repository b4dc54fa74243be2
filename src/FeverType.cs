/// <summary>
/// Fever level, with None at 0, Fever at 1 and GreatFever at 2.
/// </summary>
public enum FeverType
{
	None,
	Fever,
	GreatFever
}
