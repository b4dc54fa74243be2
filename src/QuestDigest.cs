// クエストの概要
public class QuestDigest
{
}
