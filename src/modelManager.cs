/*
 * A shared instance holding store data, namely recovery times by item-use type. The live
 * dictionary is returned, so cleanupData can clear it in place.
 */
using System;
using System.Collections.Generic;

// サーバーから読み込んだデータ(モデル)の管理.
public class modelManager
{
	//ストアのデータ
	public class Store
	{
		//回復の種類ごとの全回復時刻
		private readonly Dictionary<ITEMUSE_TYPE, DateTime> _items = new Dictionary<ITEMUSE_TYPE, DateTime>();

		public Dictionary<ITEMUSE_TYPE, DateTime> items()
		{
			return _items;
		}
	}

	public Store store = new Store();

	public static readonly modelManager Instance = new modelManager();

	//読み込んだデータを全て捨てる
	public void cleanupData()
	{
		store.items().Clear();
	}
}
