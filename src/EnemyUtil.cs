/*
 * Keeps enemy data by ID in one static dictionary, which initialize empties under a lock on that
 * dictionary.
 */
using System.Collections.Generic;

// 敵データの共通処理.
public static class EnemyUtil
{
	//読み込んだ敵データ(ID毎)
	private static readonly Dictionary<int, object> _enemyData = new Dictionary<int, object>();

	//非同期処理から呼ばれるのでロックして初期化する
	public static void initialize()
	{
		lock( _enemyData )
			_enemyData.Clear();
	}
}
