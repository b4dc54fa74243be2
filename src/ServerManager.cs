/*
 * Stores the master version, resource version and region name, each with its own setter. Readers
 * see the last value set.
 */
using UnityEngine;

// ログイン時にサーバーから受け取ったバージョンと地域名を保持します.
public class ServerManager : MonoBehaviour
{
	public long MasterVersion { get; private set; }
	public long ResourceVersion { get; private set; }
	public string RegionName { get; private set; }

	public void UpdateMasterVersion( long version )
	{
		MasterVersion = version;
	}

	public void UpdateResourceVersion( long version )
	{
		ResourceVersion = version;
	}

	public void UpdateRegionName( string name )
	{
		RegionName = name;
	}
}
