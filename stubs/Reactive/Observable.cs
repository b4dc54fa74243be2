// Stand-in for the reactive extensions library: the operators AppInit chains (Return, PublishOnUnityMainThread, Last, Select, Subscribe) over System.IObservable.
using System;

public static class Observable
{
	class Source<T> : IObservable<T>
	{
		public Func<IObserver<T>, IDisposable> subscribe;
		public IDisposable Subscribe( IObserver<T> observer ) { return subscribe( observer ); }
	}

	class Sink<T> : IObserver<T>
	{
		public Action<T> next = v => { };
		public Action<Exception> error = e => { throw e; };
		public Action completed = () => { };
		public void OnNext( T value ) { next( value ); }
		public void OnError( Exception e ) { error( e ); }
		public void OnCompleted() { completed(); }
	}

	class Done : IDisposable
	{
		/// <summary>
		/// Disposing does nothing here, so a subscription cannot be cancelled; in Rx, disposing one
		/// stops the notifications still to come.
		/// </summary>
		public void Dispose() { }
	}

	static IObservable<T> Create<T>( Func<IObserver<T>, IDisposable> subscribe )
	{
		return new Source<T> { subscribe = subscribe };
	}

	public static IObservable<T> Return<T>( T value )
	{
		return Create<T>( o => { o.OnNext( value ); o.OnCompleted(); return new Done(); } );
	}

	// Hands every notification to the engine's main thread (the frame loop) through Loom.
	public static IObservable<T> PublishOnUnityMainThread<T>( this IObservable<T> source )
	{
		return Create<T>( o => source.Subscribe( new Sink<T> {
			next = v => Loom.QueueOnMainThread( () => o.OnNext( v ) ),
			error = e => Loom.QueueOnMainThread( () => o.OnError( e ) ),
			completed = () => Loom.QueueOnMainThread( o.OnCompleted ) } ) );
	}

	public static IObservable<T> Last<T>( this IObservable<T> source )
	{
		return Create<T>( o =>
		{
			bool has = false;
			T last = default( T );
			return source.Subscribe( new Sink<T> {
				next = v => { has = true; last = v; },
				error = o.OnError,
				completed = () =>
				{
					if( !has ) { o.OnError( new InvalidOperationException( "sequence is empty" ) ); return; }
					o.OnNext( last );
					o.OnCompleted();
				} } );
		} );
	}

	public static IObservable<R> Select<T, R>( this IObservable<T> source, Func<T, R> selector )
	{
		return Create<R>( o => source.Subscribe( new Sink<T> { next = v => o.OnNext( selector( v ) ), error = o.OnError, completed = o.OnCompleted } ) );
	}

	public static IDisposable Subscribe<T>( this IObservable<T> source )
	{
		return source.Subscribe( new Sink<T>() );
	}
}
