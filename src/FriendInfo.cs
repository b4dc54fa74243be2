// フレンドの情報
public class FriendInfo
{
}
