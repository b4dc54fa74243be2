/*
 * White for normal labels and mid grey for inactive ones.
 */
using UnityEngine;

// UIで使う色.
public static class UIColors
{
	public static class Normal
	{
		public static readonly Color Label = new Color( 1f, 1f, 1f );
		public static readonly Color DeactiveLabel = new Color( 0.5f, 0.5f, 0.5f );
	}
}
