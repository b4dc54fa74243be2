// Stand-in for the JAN code scanner: holds the last scanned code; CheckJanCode returns it when its check digit holds, else null.
namespace ApolloReward
{
	public static class ApolloJanCode
	{
		static string scanned;

		public static void Scan(string code)
		{
			scanned = code;
		}

		public static string CheckJanCode()
		{
			if (scanned == null || (scanned.Length != 13 && scanned.Length != 8)) return null;
			int sum = 0;
			for (int i = scanned.Length - 2, w = 3; i >= 0; i--, w = 4 - w)
			{
				if (scanned[i] < '0' || scanned[i] > '9') return null;
				sum += (scanned[i] - '0') * w;
			}
			return (10 - sum % 10) % 10 == scanned[scanned.Length - 1] - '0' ? scanned : null;
		}
	}
}
