/*
 * Supplies card textures to list items; DummyCardTexture loads the placeholder from Resources on
 * first use and then returns the cached copy.
 */
using UnityEngine;
using System.Collections.Generic;
using PartyParameter;

public class CardResourceManager : MonoBehaviour
{
		private List<string> _textureList = new List<string> ();
		private List<string> _requests = new List<string> ();
		private Texture2D _dummyTanzTex;
		private Texture2D _dummyIconTex;

		public Texture2D DummyCardTexture {
				get {
						// A failed load leaves the field null, so the next access calls
						// Resources.Load again.
						if (_dummyTanzTex == null)
								_dummyTanzTex = Resources.Load<Texture2D> (ResourceName.DUMMY_CARD_TEXTURE);
						return _dummyTanzTex;
				}
		}

		void Awake ()
		{
		}

		// 不要なリソースをUnload
		// maxCount は最大保持数（テクスチャもカウント可）
		public void UnloadResouces (int maxCount, bool force)
		{
		}
}
