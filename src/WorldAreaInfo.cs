/****************************************************
//	worldAreaInfo.cs
//	ワールド/エリア情報クラス
******************************************************/
using UnityEngine;

/****************************************
全鯖情報パラメーター
****************************************/
public class worldInfo
{
	public string		name;			//テスト鯖名
	public string		server_addr;	//サーバー接続先ドメイン
	public int 			status1;    	//ステータス1
	public int 			status2;    	//ステータス2(0:利用可能/-1利用不可)
	public string		default_addr;	//エラー時の誘導URL
	/// <summary>
	/// server_order and white_ips are single strings, so any list they hold must be parsed by the
	/// reader.
	/// </summary>
	public string		server_order;	//ロード順序
	public string		white_ips;	    //ホワイトリスト対象IP
    public string 		area_code;   //地域制限対象エリアコード
}


/// <summary>
/// Wraps the per-server array only; the constructor leaves _worldInfo null until something assigns
/// it.
/// </summary>
public class	daWorldAreaInfo
{
	public worldInfo[]	_worldInfo;
	
	public daWorldAreaInfo()
	{
	}
}
