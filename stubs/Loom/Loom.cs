// Stand-in for the Loom threading helper: RunAsync runs an action on a worker thread, QueueOnMainThread hands one to the frame loop.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class Loom : MonoBehaviour
{
	static Loom _current;
	static readonly List<Action> _queue = new List<Action>();

	// Called on the main thread: makes sure the object that runs queued actions exists first.
	public static void RunAsync( Action action )
	{
		if( _current == null )
		{
			_current = new GameObject( "Loom" ).AddComponent<Loom>();
			DontDestroyOnLoad( _current.gameObject );
		}
		new Thread( () => action() ) { IsBackground = true }.Start();
	}

	public static void QueueOnMainThread( Action action )
	{
		lock( _queue )
			_queue.Add( action );
	}

	void Update()
	{
		Action[] actions;
		lock( _queue )
		{
			actions = _queue.ToArray();
			_queue.Clear();
		}
		foreach( Action action in actions )
			action();
	}
}
