/// <summary>
/// The five game languages that UTLanguageDef maps device languages onto.
/// </summary>
public enum UTLanguageType
{
	Japanese,
	English,
	Korean,
	TraditionalChinese,
	SimplifiedChinese
}
