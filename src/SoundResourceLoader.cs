/*
 * A shared instance holding a name-keyed cache of BGM clips, which clearBGMCache empties.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SoundResourceLoader
{
	// 読み込んだサウンドリソースのキャッシュ.
	public class SoundResourceLoader
	{
		private readonly Dictionary<string, AudioClip> _bgmCache = new Dictionary<string, AudioClip>();

		public static readonly SoundResourceLoader Instance = new SoundResourceLoader();

		public void clearBGMCache()
		{
			_bgmCache.Clear();
		}
	}
}
