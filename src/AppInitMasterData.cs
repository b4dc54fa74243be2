/*
 * Part of AppInit that finds master data under the app's persistent data folder and lists the
 * bundle files stored there. Each listing is wrapped in an observable that yields the whole array
 * once.
 */
using System;
using System.IO;
using UnityEngine;

// AppInit のマスターデータの置き場所と初期化.
public partial class AppInit
{
	//タイムアウト計測用の経過時間
	private float _elapsedTime;

	//マスターデータのフォルダ
	private string _maserDataPath
	{
		get { return Application.persistentDataPath + "/master/"; }
	}

	//マスターデータのバンドルのフォルダ
	private string masterdataBundlePath
	{
		get { return _maserDataPath + "bundle/"; }
	}

	//端末内のマスターデータのファイル
	private IObservable<string[]> _initializeMasterData()
	{
		// The files are listed when this method runs, not when the result is subscribed, and
		// Directory.GetFiles throws if the bundle folder does not exist.
		return Observable.Return( Directory.GetFiles( masterdataBundlePath ) );
	}

	//端末内のカードデータのファイル
	private IObservable<string[]> _initializeCard()
	{
		// Only files whose names start with "card" are listed.
		return Observable.Return( Directory.GetFiles( masterdataBundlePath, "card*" ) );
	}
}
