/*
 * Shows OK and YES/NO messages through SystemWindow's error window. The title and text are joined
 * into one message, and the caller's callback, if any, receives the choice.
 */
using System;

// システムウィンドウで出すメッセージボックス.
public static class MessageBox
{
	//OKボタンのみ
	public static void OK( string title, string text, Action callback )
	{
		SystemWindow.SetErrorWindow( (bool ok) => { if( callback != null ) callback(); }, Join( title, text ), "OK", null );
	}

	//YES/NOボタン. 選択結果をコールバックに渡す
	public static void YES_NO( string title, string text, Action<bool> callback )
	{
		SystemWindow.SetErrorWindow( (bool yes) => { if( callback != null ) callback( yes ); }, Join( title, text ), "YES", "NO" );
	}

	//タイトルと本文を一つのメッセージにする
	public static string Join( string title, string text )
	{
		// A null or empty title leaves only the text; otherwise title "A" and text "B" become A, a
		// newline, then B.
		return string.IsNullOrEmpty( title ) ? text : title + "\n" + text;
	}
}
