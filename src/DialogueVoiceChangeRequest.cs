// 会話ボイス変更の要求(Default=1, Sub=0)
public class DialogueVoiceChangeRequest
{
	public int userVoiceChara;
}
