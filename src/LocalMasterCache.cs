/*
 * Appends each value as one line, table:key:column:value, to a text file in persistentDataPath;
 * AppendAllText creates the file if it is not there.
 */
using System.IO;
using UnityEngine;

// ログ([LMC]:a:b:c:d)で受け取ったマスター情報を端末内(persistentDataPath)に残すキャッシュ.
public class LocalMasterCache
{
	public static readonly LocalMasterCache Instance = new LocalMasterCache();

	public void Append( string table, string key, string column, string value )
	{
		File.AppendAllText( Application.persistentDataPath + "/LocalMasterCache.txt", table + ":" + key + ":" + column + ":" + value + "\n" );
	}
}
