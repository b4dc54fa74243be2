/*
 * Works out the seconds left until full recovery from a map of completion times per item type. A
 * notification is needed while that number is above zero.
 */
using System;
using System.Collections.Generic;

// 時間回復(AP/コンテニュー体力)の全回復までの情報.
public class ItemRecoverInfo
{
	public static readonly ItemRecoverInfo Instance = new ItemRecoverInfo();

	//全回復がまだ先なら通知が必要
	public bool isNeedNotify( ITEMUSE_TYPE type, Dictionary<ITEMUSE_TYPE, DateTime> items )
	{
		return refillTime( type, items ) > 0;
	}

	//全回復までの秒数
	public int refillTime( ITEMUSE_TYPE type, Dictionary<ITEMUSE_TYPE, DateTime> items )
	{
		DateTime full;
		// A missing type or a past time gives 0, and fractions are cut off, so 0.9 s left counts
		// as 0.
		return items.TryGetValue( type, out full ) ? Math.Max( 0, (int)( full - DateTime.Now ).TotalSeconds ) : 0;
	}
}
