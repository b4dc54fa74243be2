namespace CardData
{
	// A card as the save data keeps it (SaveData.Character.Cards).
	public class PdCard
	{
		public long id;					// DB ID
		public int no;					// 図鑑NO
		public string name = "";
		public JOB_TYPE job;
		public int rarity;
		public int hpRate;				// 成長率(%)
		public int cost;
		public int lv = 1;
		public int hp;
		public int atk;
		public int sellPrice;
		public int setsort = -1;		// パーティセットNo (-1:なし)
		public bool isLocked;
		public int bf_charaid = -1;		// 変身前キャラID
		public long voice_actor;
		public long graphic_designer;
		public long illustrator_name;
		public int illustID;
		public bool evolveEnd;
		public bool isEvolve;
	}
}
