namespace PartyParameter
{
	public class weaponParameter
	{
	}
}
