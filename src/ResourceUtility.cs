/*
 * Clears the main texture of every UITexture under an object, inactive children included.
 */
using UnityEngine;

// 読み込んだリソースの共通処理.
public static class ResourceUtility
{
	//オブジェクトが持つテクスチャを手放す
	public static void Free( GameObject go )
	{
		foreach( UITexture tex in go.GetComponentsInChildren<UITexture>( true ) )
			tex.mainTexture = null;
	}
}
