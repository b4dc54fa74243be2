/*
 * Checks a reward at the Apollo service and reports the result to the caller through a dialog or
 * directly. CheckReward sends the FeliCa ID and JAN code with RequestYokinData; COMPLATE goes on
 * to request the reward and shows the received or the error text, Information_Alert shows
 * the service's message, accepted or disabled information calls back true with no dialog, and any
 * other result shows the reward error. Each dialog's button handler invokes the callback of the
 * request that opened it.
 */
using UnityEngine;
using System;

using ApolloReward;

public class ATOMUtil : MonoBehaviour {

	public static void CheckReward( PanelCommonDialog dlg, Action<bool> callback )
	{
		AppMain.Instance.ApolloDirector.RequestYokinData ( 
			ApolloFelica.GetFelicaID(), 
			null,
			ApolloJanCode.CheckJanCode(),
			 null, null,
			 delegate( DP_RESULT res, string msg ){
				// Formatted before the switch so every error path shows the same text.
				string rewardError = CommonUtil.Format ( CommonStrings.SV_ERR_REWARD );

				Debug.Log ( "Finish.." );

				switch( res )
				{
				case DP_RESULT.COMPLATE:
					// Jan 報酬付与
					// OK
					AppMain.Instance.ApolloDirector.RequestReward (
						null,
						ApolloJanCode.CheckJanCode(),
						null,
						null,delegate( bool ret ){
							if( !ret )
							{
								// Error - dlg ComfirmError dialog
								showDialog( dlg, callback, rewardError );
							}
							else
							{
								showDialog( dlg, callback, CommonUtil.Format ( CommonStrings.SV_REWARD_RECEIVED ) );
							}
						});
					break;
				case DP_RESULT.Information_Alert:
					// OK + Information
					showDialog( dlg, callback, msg );
					break;
				case DP_RESULT.Information_Accepted:
				case DP_RESULT.Information_Disabled:
					// 何も出さずにポップアップ
					if( callback != null ){ callback( true ); }
					break;
				default:	// Error NG
					// dlg ComfirmError dialog
					showDialog( dlg, callback, rewardError );
					break;
				}
			 } );
	}
	
	private static void showDialog( PanelCommonDialog dlg, Action<bool> callback, string msg )
	{
		// A null or empty message falls back to the SV_ERR_REWARD text.
		if( msg == null || msg.Length == 0 ) { msg = CommonUtil.Format ( CommonStrings.SV_ERR_REWARD ); }

		Debug.Log ( "Msg:" + msg );
		
		// Two-button dialog; the bool passed to the handler tells which button was pressed.
		dlg.show ( PanelCommonDialog.EImageType.TRANSFER_INFO_ALERT, 
			msg, 
			"", 
			PanelCommonDialog.EWindowType.TWO )
		.setUIEvent( delegate(bool b) {
			// The dialog is unloaded before the callback runs.
			dlg.unload ();
			dlg = null;
			
			// ポップアップ実行
			if( callback != null )
			{
				callback( b );
			}
		});
	}
}
