/*
 * Declares a small icon item with a texture and a chapter label; Initialize has two overloads, and
 * the longer one adds episode and story numbers to the texture manager, icon ID and active flag.
 */
using UnityEngine;

public class QuestDigestItem : MonoBehaviour
{
	public UITexture	_iconTex;
	public UILabel		_chapterLabel;


	private MapTextureManager	_texManager;
	private string	_iconName;
	/// <summary>
	/// Starts false on each new instance.
	/// </summary>
	private bool	_setIconTex;


	private void Start()
	{
	}

	private void Update()
	{
	}


	public void Initialize(MapTextureManager texManager, int iconID, bool isActive)
	{
	}


	public void Initialize(MapTextureManager texManager, int iconID, bool isActive, int episodeNo, int storyNo)
	{
	}

	public void DestroyItem()
	{
	}
}
