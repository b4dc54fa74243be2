/*
 * A string-keyed object dictionary that is kept across scenes. GetInt converts the stored value
 * and gives 0 for a missing key.
 */
using System.Collections.Generic;

// シーンをまたいで引き継ぐデータ
public class DataStorage : Dictionary<string, object>
{
	// ボトムシーンに引き継ぐデータ
	public static DataStorage BottomSceneStayData;

	public int GetInt(string key)
	{
		object value;
		return TryGetValue(key, out value) ? System.Convert.ToInt32(value) : 0;
	}
}
