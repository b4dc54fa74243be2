// レイドボスの情報
public class RaidInfo
{
}
