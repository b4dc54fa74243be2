// プロジェクト共通の便利関数
public static class pjUtil
{
	// マップへ移る(マップ種別・エリア・街を引き継ぐ)
	public static void TransitionToMap(SeqMap.MapType mapType, int areaId, int townId)
	{
		// The keys MapType, AreaID and TownID carry the map's settings into the MAP event, with
		// the enum stored as an int.
		DataStorage data = new DataStorage();
		data["MapType"] = (int)mapType;
		data["AreaID"] = areaId;
		data["TownID"] = townId;
		GameSection.ChangeEvent("MAP", data);
	}
}
