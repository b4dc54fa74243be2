/*
 * Passes each request straight to ApolloService and calls the given callback before the method
 * returns, with no queueing or waiting on a later frame.
 */
using UnityEngine;
using System;
using ApolloReward;

// Apollo報酬サービスとの窓口. 要求をサービスに渡し、その答えをコールバックに返します.
public class ApolloDirector : MonoBehaviour
{
	// 預金データ(FeliCa ID と JAN コード)の照会
	public void RequestYokinData( string felicaId, string serial, string janCode, string campaignId, string itemId, Action<DP_RESULT, string> callback )
	{
		// The service fills msg through the out parameter, and both the result code and this
		// message reach the callback.
		string msg;
		DP_RESULT res = ApolloService.RequestYokinData( felicaId, janCode, out msg );
		callback( res, msg );
	}

	// JAN コードの報酬付与
	public void RequestReward( string felicaId, string janCode, string serial, string itemId, Action<bool> callback )
	{
		callback( ApolloService.RequestReward( janCode ) );
	}
}
