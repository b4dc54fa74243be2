// 戦闘用の体力(AP/SP)の状態とそのお知らせ.
public class BattleStateManager
{
	private static BattleStateManager _instance;

	public static BattleStateManager Instance
	{
		get
		{
			if( _instance == null )
				_instance = new BattleStateManager();
			return _instance;
		}
	}

	public bool getIsAPFull { get; set; }
	public bool getIsSPFull { get; set; }
	private bool _spMsgVisible;

	public bool isSetFullSP()
	{
		return getIsSPFull;
	}

	public void setSPMsgVisible( bool visible )
	{
		_spMsgVisible = visible;
	}

	public void showContinueMessage()
	{
		MessageBox.OK( Localization.Get( "Continue_Title" ), Localization.Get( "Continue_Message" ), null );
	}

	public void soundPlayApBattleOutMessage()
	{
		SoundManager.PlayOneShotUISE( getIsAPFull ? 1 : 0 );
	}

	//通知で知らせた状態をクリアする
	public void clearLocalNotification()
	{
		getIsAPFull = false;
		getIsSPFull = false;
		_spMsgVisible = false;
	}
}
