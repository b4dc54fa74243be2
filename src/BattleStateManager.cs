// 戦闘用の体力(AP/SP)の状態とそのお知らせ.
public class BattleStateManager
{
	/// <summary>
	/// One shared instance; outside the private setters, this class only ever clears the two full
	/// flags.
	/// </summary>
	public static readonly BattleStateManager Instance = new BattleStateManager();

	public bool getIsAPFull { get; private set; }
	public bool getIsSPFull { get; private set; }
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
		// The UI sound index is 1 when AP is flagged full, otherwise 0.
		SoundManager.PlayOneShotUISE( getIsAPFull ? 1 : 0 );
	}

	//通知で知らせた状態をクリアする
	public void clearLocalNotification()
	{
		// Resets both full flags and the SP message visibility together, so isSetFullSP returns
		// false afterwards.
		getIsAPFull = false;
		getIsSPFull = false;
		_spMsgVisible = false;
	}
}
