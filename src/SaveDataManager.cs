/*
 * Loads the save data lazily from a JSON file. When no file exists, it creates a new Data with
 * every party slot set to -1. The SaveData getter reloads whenever the computed path differs from
 * the one last loaded, and PartyManager notices the reload through the changed Data reference.
 * Save writes whatever SaveData returns back to that path.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using CardData;

// The player's save data (cards and parties), kept as a plain JSON file under Application.persistentDataPath.
public static class SaveDataManager
{
	public class CharacterData
	{
		public List<PdCard> Cards = new List<PdCard>();
	}

	public class Data
	{
		public CharacterData Character = new CharacterData();
		public int[][] Parties;			// パーティ毎のスロット (カードのsetsort, -1:空き)
		public int MainParty;
	}

	/// <summary>
	/// IncludeFields is needed because Data and PdCard use public fields, which System.Text.Json
	/// skips by default.
	/// </summary>
	private static readonly JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };
	private static Data _data;
	private static string _loadedPath;

	private static string FilePath { get { return Path.Combine( Application.persistentDataPath, "savedata.json" ); } }

	// 保存先が変わった(新しい起動)なら読み直す
	public static Data SaveData
	{
		get
		{
			if( _data == null || _loadedPath != FilePath )
			{
				_loadedPath = FilePath;
				_data = File.Exists( _loadedPath ) ? JsonSerializer.Deserialize<Data>( File.ReadAllText( _loadedPath ), _options ) : NewData();
			}
			return _data;
		}
	}

	public static int[] GetPartyList( int partyIdx )
	{
		return SaveData.Parties[partyIdx];
	}

	public static bool IsMainParty( int partyIdx )
	{
		return SaveData.MainParty == partyIdx;
	}

	public static void Save()
	{
		File.WriteAllText( FilePath, JsonSerializer.Serialize( SaveData, _options ) );
	}

	private static Data NewData()
	{
		Data data = new Data();
		data.Parties = new int[MasterDataTable.PARTY_MAX][];
		for( int i = 0; i < data.Parties.Length; i++ )
		{
			data.Parties[i] = new int[PartyUtil.kNormalSlotNum];
			for( int j = 0; j < PartyUtil.kNormalSlotNum; j++ ) data.Parties[i][j] = -1;
		}
		return data;
	}
}
