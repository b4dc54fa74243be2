/*
 * Looks up a row of a named string table. It returns null when the table is absent or the row
 * index is past the end.
 */
using System.Collections.Generic;

// 文字列テーブル. 読み込まれたテーブルの行を検査せずにそのまま返します.
public static class StringTable
{
	//テーブル名ごとの行
	private static readonly Dictionary<string, List<Dictionary<string, string>>> _tables = new Dictionary<string, List<Dictionary<string, string>>>();

	//テーブルが無ければ null
	public static Dictionary<string, string> DangerouslyGetRaw( string table, int row )
	{
		List<Dictionary<string, string>> rows;
		if( !_tables.TryGetValue( table, out rows ) || row >= rows.Count )
			return null;
		return rows[row];
	}
}
