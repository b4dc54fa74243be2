using UnityEngine;

// The rarity effect over a rewarded card: shown and its animation played by play().
public class CardRarityEffect : MonoBehaviour
{
	public void play()
	{
		NGUITools.SetActive( gameObject, true );
		Animation anim = GetComponent<Animation>();
		if( anim != null ) anim.Play();
	}
}
