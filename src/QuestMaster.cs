// クエストのマスターデータ(デバッグ用).
public class QuestMaster
{
}
