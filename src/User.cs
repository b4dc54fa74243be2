/*
 * Holds the user's names. UpdateSaveAndLoad writes a new name to a file under the persistent data
 * path, reads it back into name, and reports whether the two match.
 */
using UnityEngine;
using System.IO;

// ユーザー情報
public class User
{
	public string name;
	public string hero_name;

	// 名前を更新して保存し、読み直す
	public bool UpdateSaveAndLoad(string key, string newName)
	{
		string path = Path.Combine(Application.persistentDataPath, key);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, newName);
		name = File.ReadAllText(path);
		return name == newName;
	}
}
