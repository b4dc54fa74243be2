using System.Collections.Generic;
using UnityEngine;

namespace SoundResourceLoader
{
	// 読み込んだサウンドリソースのキャッシュ.
	public class SoundResourceLoader
	{
		private static SoundResourceLoader _instance;
		private readonly Dictionary<string, AudioClip> _bgmCache = new Dictionary<string, AudioClip>();

		public static SoundResourceLoader Instance
		{
			get
			{
				if( _instance == null )
					_instance = new SoundResourceLoader();
				return _instance;
			}
		}

		public void clearBGMCache()
		{
			_bgmCache.Clear();
		}
	}
}
