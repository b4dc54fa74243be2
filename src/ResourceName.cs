// Names of sprites and paths of resources that the game loads.
public static class ResourceName
{
	/// <summary>
	/// Each sprite name joins a file name to its atlas path with double underscores. The Main and
	/// Sub variants differ only in that file name.
	/// </summary>
	public const string CardTopFrame_Main		= "card_frame_top_main.png__GUI__card_list__card_list_prefab";
	public const string CardTopFrame_Sub		= "card_frame_top_sub.png__GUI__card_list__card_list_prefab";
	public const string CardBottomFrame_Main	= "card_frame_btm_main.png__GUI__card_list__card_list_prefab";
	public const string CardBottomFrame_Sub		= "card_frame_btm_sub.png__GUI__card_list__card_list_prefab";
	public const string CardMarkBase_Main		= "card_mark_main.png__GUI__card_list__card_list_prefab";
	public const string CardMarkBase_Sub		= "card_mark_sub.png__GUI__card_list__card_list_prefab";

	// レアリティ別の星
	public static readonly string[] UISTAR_PATH =
	{
		"icon_star_0.png__GUI__card_list__card_list_prefab",
		"icon_star_1.png__GUI__card_list__card_list_prefab",
		"icon_star_2.png__GUI__card_list__card_list_prefab",
		"icon_star_3.png__GUI__card_list__card_list_prefab",
		"icon_star_4.png__GUI__card_list__card_list_prefab",
	};

	public const string DUMMY_CARD_TEXTURE	= "00_common/card/dummy_card";
	/// <summary>
	/// This is a format pattern: string.Format with 5 gives Voice/SEArray/SE_UI_5, as
	/// PlayOneShotUISE uses it.
	/// </summary>
	public const string UISE_PATH			= "Voice/SEArray/SE_UI_{0}";		// UI効果音 (番号)
	/// <summary>
	/// SoundManager.PlayVoice fills this with the voice id, so 12 gives Voice/VoiceArray/Voice_12.
	/// </summary>
	public const string VOICE_PATH			= "Voice/VoiceArray/Voice_{0}";		// ボイス (ID)
}
