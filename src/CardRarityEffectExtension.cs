/*
 * Moves a given effect object under the parent, names it after the rarity and adds a new
 * CardRarityEffect, returning that component.
 */
using UnityEngine;

public static class CardRarityEffectExtension
{
	// effectObjをparentの下に置き、レアリティエフェクトにする
	public static CardRarityEffect createRarityEffect( this GameObject parent, ref GameObject effectObj, GachaResultParams.RareType type )
	{
		// For example, SR gives RarityEffect_SR.
		effectObj.name = "RarityEffect_" + type;
		effectObj.transform.parent = parent.transform;
		return effectObj.AddComponent<CardRarityEffect>();
	}
}
