/// <summary>
/// The rarity types N, R, SR and SSR have the values 0 to 3.
/// </summary>
public class GachaResultParams
{
	public enum RareType
	{
		N,
		R,
		SR,
		SSR,
	}
}
