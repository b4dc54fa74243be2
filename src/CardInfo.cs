/*
 * Wraps a saved PdCard together with its state in the lists. Most properties read straight through
 * to cardData, and setting isLocked writes into cardData's own field. A change made through any
 * CardInfo is therefore stored on the card data itself.
 */
using CardData;

// A card as the lists use it: the saved card (cardData) and its state on screen.
public class CardInfo
{
	public PdCard cardData;
	/// <summary>
	/// Starts as None for every new CardInfo.
	/// </summary>
	public PartyManager.ComposeType composeType = PartyManager.ComposeType.None;
	public bool noChara;
	public PanelGetCardList listItem;			// このカードを表示しているリスト
	public skillParameter _secretSkillResource;	// 隠れたスキル

	/// <summary>
	/// cardData must be non-null before any forwarding property is read.
	/// </summary>
	public CardInfo( PdCard card )
	{
		cardData = card;
	}

	public int setsort { get { return cardData.setsort; } }
	public bool isLocked { get { return cardData.isLocked; } set { cardData.isLocked = value; } }
	public int bf_charaid { get { return cardData.bf_charaid; } }
	public long voice_actor { get { return cardData.voice_actor; } }
	public long graphic_designer { get { return cardData.graphic_designer; } }
	public long illustrator_name { get { return cardData.illustrator_name; } }
	public int illustID { get { return cardData.illustID; } }
	public bool evolveEnd { get { return cardData.evolveEnd; } }
	public bool isEvolve { get { return cardData.isEvolve; } }
}
