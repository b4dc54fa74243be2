// Stand-in for the Apollo reward service: keeps the JAN codes registered with it, each with its answer, message and reward stock.
using System.Collections.Generic;

namespace ApolloReward
{
	public static class ApolloService
	{
		class Entry
		{
			public DP_RESULT result;
			public string message;
			public int stock;
		}

		static readonly Dictionary<string, Entry> codes = new Dictionary<string, Entry>();

		// result: COMPLATE for a reward campaign with stock rewards, or an Information_* notice with its message.
		public static void Register(string janCode, DP_RESULT result, string message, int stock)
		{
			codes[janCode] = new Entry { result = result, message = message, stock = stock };
		}

		public static void Clear()
		{
			codes.Clear();
		}

		public static DP_RESULT RequestYokinData(string felicaId, string janCode, out string message)
		{
			message = null;
			Entry e;
			if (string.IsNullOrEmpty(felicaId)) return DP_RESULT.ERR_ATOM_NON_EXIST_SERIAL;
			if (janCode == null || !codes.TryGetValue(janCode, out e)) return DP_RESULT.ERR_ATOM_NON_EXIST_CODE;
			message = e.message;
			return e.result;
		}

		// Grants one reward of a registered campaign while its stock lasts.
		public static bool RequestReward(string janCode)
		{
			Entry e;
			if (janCode == null || !codes.TryGetValue(janCode, out e) || e.result != DP_RESULT.COMPLATE || e.stock <= 0) return false;
			e.stock--;
			return true;
		}
	}
}
