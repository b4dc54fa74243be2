/// <summary>
/// Card flag, either Normal at 0 or Encount at 1.
/// </summary>
public enum CardFlag
{
	Normal,
	Encount
}
