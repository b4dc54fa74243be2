/*
 * Maps Unity's system language to the game's language. Chinese and ChineseSimplified both become
 * SimplifiedChinese, and any unlisted language becomes English.
 */
using UnityEngine;

// 言語の定義.
public static class UTLanguageDef
{
	//端末の言語からゲームの言語へ(対応していない言語は英語)
	public static UTLanguageType SystemLanguage2UTLanguageType( SystemLanguage language )
	{
		switch( language )
		{
		case SystemLanguage.Japanese:
			return UTLanguageType.Japanese;
		case SystemLanguage.Korean:
			return UTLanguageType.Korean;
		case SystemLanguage.ChineseTraditional:
			return UTLanguageType.TraditionalChinese;
		case SystemLanguage.Chinese:
		case SystemLanguage.ChineseSimplified:
			return UTLanguageType.SimplifiedChinese;
		default:
			return UTLanguageType.English;
		}
	}
}
