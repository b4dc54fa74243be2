namespace PartyParameter
{
	// キャラクターのパラメータ.
	public class charaParameter
	{
	}
}
