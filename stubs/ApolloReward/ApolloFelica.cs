// Stand-in for the FeliCa card reader: holds the ID of the card laid on it (null when none).
namespace ApolloReward
{
	public static class ApolloFelica
	{
		static string cardId;

		public static void Touch(string id)
		{
			cardId = id;
		}

		public static string GetFelicaID()
		{
			return cardId;
		}
	}
}
