// マイルームで送るユーザー
public class MyRoomUser
{
	/// <summary>
	/// One entry in the list that ReqSetUserAndGetGuild sends, pairing a User with a flag.
	/// </summary>
	public User user;
	public bool need_user_flag;
}
