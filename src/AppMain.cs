/*
 * Lazily builds one persistent AppMain object the first time Instance is read. It attaches
 * ServerManager and ApolloDirector to that object and a PanelManager to a child object. Later
 * reads return the same instance.
 */
using UnityEngine;

// アプリ全体で一つのルートオブジェクト. 最初に参照された時に自身と各マネージャーを作ります.
public class AppMain : MonoBehaviour
{
	private static AppMain _instance;

	public PanelManager PanelManager { get; private set; }
	public ServerManager ServerManager { get; private set; }
	public ApolloDirector ApolloDirector { get; private set; }

	public static AppMain Instance
	{
		get
		{
			// Unity's == also treats a destroyed object as null, so a destroyed instance would be
			// built again.
			if( _instance == null )
			{
				GameObject go = new GameObject( "AppMain" );
				// Keeps the object and its child through scene loads, so the managers outlive
				// section changes.
				DontDestroyOnLoad( go );
				_instance = go.AddComponent<AppMain>();
				//UIのルートは子オブジェクトに置く
				GameObject panels = new GameObject( "PanelManager" );
				panels.transform.parent = go.transform;
				_instance.PanelManager = panels.AddComponent<PanelManager>();
				_instance.ServerManager = go.AddComponent<ServerManager>();
				_instance.ApolloDirector = go.AddComponent<ApolloDirector>();
			}
			return _instance;
		}
	}
}
