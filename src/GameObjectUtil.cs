/*
 * Loads a prefab from Resources by path and returns a new instance of it in the scene.
 */
using UnityEngine;

// ゲームオブジェクト用の小道具.
public static class GameObjectUtil
{
	//Resources のプレハブを読み込み、シーンに生成する
	public static GameObject LoadResourceObject( string path )
	{
		return (GameObject)Object.Instantiate( Resources.Load( path ) );
	}
}
