/*
 * A persistent component that holds server connection settings (host, SSL host, API version), the
 * roots for delivered files and summary info, and a list of pending downloads. Awake strips
 * trailing slashes from the content root, rebuilds both roots from it, then keeps the object
 * across scenes under a fixed name. Login data passes the master and resource versions and the
 * region name to the server manager. Downloads are released only from the head of the list, in the
 * order they were queued.
 */
using UnityEngine;
using Ionic.Zlib;
using System.Collections.Generic;
using System.Security.Cryptography;
using System;
using System.Xml.Serialization;
using MiniJSON;
using static MasterDataTable;
using System.Net; // ファイル受け取り

//----------------------
//配信用ファイル情報
//----------------------
public class DeliverFileInfo
{
	public string		dir;		//フォルダ
	public string		path;		//ファイル名
	private bool		_needToDownload;	//ダウンロードの必要性があるか

	//コンストラクタ
	public DeliverFileInfo( string dir_, string path_ )
	{
		dir			= dir_;
		path		= path_;
		
		// Every new entry starts as needing download; Mark is the only member that clears it.
		_needToDownload = true;
	}
	
	public void Mark()
	{
		_needToDownload = false;
	}
}

/// <summary>
/// Ties a release handle to its file entry and the WebClient used to fetch it.
/// </summary>
public class DownloadInfo
{
	public int index;
	public DeliverFileInfo info;
	public WebClient www;
}
//================================
//サーバー通信機能提供
//================================
public class ServerProvider : MonoBehaviour
{
	/// <summary>
	/// Static, so the login flag is shared by every instance.
	/// </summary>
	public static bool onLogin = false;

	public string Xdebug = "";
	
	public  string ServerHost { set { serverHost = value; } }
	public  string SSLServerHost { set { sslServerHost = value; } }
	public  int APIVer { set { apiVer = value; } }

	//const & readonly
	readonly string strMockURL =				"http://203.0.113.10/mock/";
	
	//-------------------
	//変数
	//-------------------
	string strContentsRoot	= "http://203.0.113.10/mock/";		//リソース配布フォルダ

	string strFilesPathRoot	= "http://203.0.113.10/mock/res/_files/";					//配布ファイル置き場
	string strSumPathRoot	= "http://203.0.113.10/mock/res/_summary/";					//差分等内訳情報置き場

	int _lastLoginTime;
	static int counter;
	List<DownloadInfo> DownloadList;
	int reentFlag;
	bool _needQuestUpdate;

	string serverHost;
	string sslServerHost;
	int apiVer;
	
	//-------------------
	//Life
	//-------------------
	void Awake()
	{
		Xdebug = "";
		// Environment.TickCount counts milliseconds since system start as an int and wraps after
		// about 24.9 days.
		_lastLoginTime = Environment.TickCount;
		DownloadList = new List<DownloadInfo>();

		//末尾のスラッシュを取り除く
		Xdebug += ", #--ServerProvider_strContentsRoot:" + strContentsRoot + "#";
		while( strContentsRoot.EndsWith("/") ) strContentsRoot = strContentsRoot.Substring( 0, strContentsRoot.Length -1 );

		strFilesPathRoot = strContentsRoot + "/" + CommonDefine.DELIVER_FILES_DIRECTORY;	//配布ファイル置き場
		strSumPathRoot	 = strContentsRoot + "/" + CommonDefine.SUMMARY_INFO_DIRECTORY;		//差分等内訳情報置き場
		Xdebug += ", #--ServerProvider_Awake_No2#";
		DontDestroyOnLoad(this);
		// Gives the object a fixed name however it was instantiated.
		this.name = "ServerProvider";
		
	}
	
	
	//-----------------
	//Rotation16データデコード
	//-----------------
	private static void DecodeRotData_CS(byte[] dst_buf, int dst_size, byte[] from_buf)
	{
		// For each of the first dst_size bytes, keeps the high nibble, ANDs the low nibble with 15
		// minus (i mod 16), then adds 1; the byte cast wraps, so 0xFF at i = 0 gives
		// 0x01+0xF0+0x0F = 0x100, stored as 0x00. Both buffers must hold at least dst_size bytes.
		for (int i=0; i<dst_size; i++)
			dst_buf[i] = (byte)(0x01 + (from_buf[i] & 0xf0) + ((from_buf[i] - (from_buf[i] & 0xf0)) & (0x0f - (i & 0x0f))));
	}

	void CheckLoginInfo(Dictionary<string, object> loginData)
	{
		// Direct casts: a missing key throws KeyNotFoundException and a value of another type
		// throws InvalidCastException; MiniJSON parses whole numbers as long, hence the long
		// casts.
		AppMain.Instance.ServerManager.UpdateMasterVersion((long)loginData["master_version"]);
		AppMain.Instance.ServerManager.UpdateResourceVersion((long)loginData["resource_version"]);
		AppMain.Instance.ServerManager.UpdateRegionName((string)loginData["region_name"]);
	}

	public void releaseDownload2(int handle)
	{
		// Only the head can be released: with handles 3 then 4 queued, releasing 4 logs an error
		// and removes nothing; an empty list throws ArgumentOutOfRangeException.
		if (DownloadList [0].index == handle)
		{
			DownloadList.RemoveAt(0);
		}
		else
		{
			Debug.LogError("Error Release Download List");
		}
	}

}
