// 場所の情報
public class daPlaceInfo
{
}
