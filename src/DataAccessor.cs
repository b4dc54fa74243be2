using UnityEngine;
using System;
using System.Net;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Threading;

using Ionic.Zip;

//石の課金処理のために追加
using CheckAieShopInfo = DataTable.CheckAieShopInfo;

#if UNITY_IPHONE
using smartPURCHASE;
#endif

// プレーヤの行動を担うクラス.
// サーバー側と会話して色々と状態遷移させます.
public partial class DataAccessor : MonoBehaviour
{
	private static DataAccessor _inst;

	private CardInfo[] _addCardArray;

	private bool _presentCardMergeMode;

	private string _nowTransactionID;

	private bool _recvAPNsToken;

	private string _APNsToken;

	private static ServerProvider _provider = null;

	void Awake()
	{
	}

	void Update()
	{
	}

	void CheckInstance()
	{
	}

	public void releaseDownload2(int handle)
	{
	}

	public void downloadFile(System.Action<WebClient> wc, DeliverFileInfo info)
	{
	}

	public void startDownload2(System.Action<DP_RESULT> resultCallBack, int handle)
	{
	}

	public void startLogin(System.Action<DP_RESULT> resultCallBack, bool processError)
	{
	}

	public void proceedTutorialWithName(System.Action<DP_RESULT> resultCallBack, int step, string userName, string heroName)
	{
	}

	public void proceedTutorial(System.Action<DP_RESULT> resultCallBack, int step)
	{
	}

	public void checkDayProceed(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void updateAllData(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void updateUserFlag(System.Action<DP_RESULT> resultCallBack, USER_FLAGS flag)
	{
	}

	public void updateOptionFlag(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void getHelperList(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void getTreasure(System.Action<DP_RESULT> resultCallBack, QuestType questType, int questID)
	{
	}

	public void questEntry(System.Action<DP_RESULT> resultCallBack, QuestType questType, int questID, int helperID, int partyIdx = 0)
	{
	}

	public void raidEntry(System.Action<DP_RESULT> resultCallBack, int bossID, int power, bool useSuper, int helperID, int partyIdx)
	{
	}

	public void battleReady(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void setRaidRecord(System.Action<DP_RESULT> resultCallBack, int bossID)
	{
	}

	public void callRaidRescue(System.Action<DP_RESULT> resultCallBack, int bossID, int[] memberList)
	{
	}

	public void updateRaidInfo(System.Action<DP_RESULT> resultCallBack)
	{
	}

	private void checkNewBondQuest(ref CharaResultInfo info)
	{
	}

	public void battleResult(System.Action<DP_RESULT, daBattleEarning> resultCallBack, BattleResult battleResult)
	{
	}

	public void battleResult(System.Action<DP_RESULT, daBattleEarning> resultCallBack, BattleResult battleResult, string lossTime, bool noDeadFinish, bool skillFinish)
	{
	}

	public void playerRename(System.Action<DP_RESULT> resultCallBack, string userName, string heroName)
	{
	}

	public void battleContinue(System.Action<DP_RESULT> resultCallBack, int qid, int bid, ITEMUSE_TYPE type)
	{
	}

	public void recoverAP(System.Action<DP_RESULT> resultCallBack, ITEMUSE_TYPE type)
	{
	}

	public void recoverBP(System.Action<DP_RESULT> resultCallBack, ITEMUSE_TYPE type)
	{
	}

	public void execGacha(System.Action<DP_RESULT> resultCallBack, string param, string apiString)
	{
	}

	public void execCompose(System.Action<DP_RESULT> resultCallBack, long baseidx, long[] materials)
	{
	}

	public void setParties(System.Action<DP_RESULT> resultCallBack, int mainIdx, PartyForm[] forms, long[] lockCards, long[] unlockCards)
	{
	}

	public void sellCard(System.Action<DP_RESULT> resultCallBack, long[] cardList)
	{
	}

	public void extendCardBox(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void useItem(System.Action<DP_RESULT> resultCallBack, int itemID)
	{
	}

	public void checkStoneItem(System.Action<DP_RESULT, StoneShopInfo[]> resultCallBack)
	{
	}

	public void checkStoneList(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void checkShopItem(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void purchaseShopItem(System.Action<DP_RESULT> resultCallBack, int item, int num)
	{
	}

	public void friendCommand(System.Action<DP_RESULT> resultCallBack, FRIEND_OPERATION ope, int FriendID)
	{
	}

	public void getFriendList(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void friendOfferAfterBattle(System.Action<DP_RESULT> resultCallBack, int FriendID)
	{
	}

	public void friendOfferedCount(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void getFriendOfferedList(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void searchFriend(System.Action<DP_RESULT, FriendInfo> resultCallBack, string FriendID)
	{
	}

	public void getPresentList(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void receivePresent(System.Action<DP_RESULT> resultCallBack, int[] getList)
	{
	}

	public void refreshTmpData(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void updateCoverData(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void getCoverOpeninng(System.Action<DP_RESULT, daDrama> resultCallBack)
	{
	}

	public void getCoverDrama(System.Action<DP_RESULT, daDrama> resultCallBack, int eventid, int mode)
	{
	}

	public void reportScenarioPlay(int qid, string dramaName, int skipped)
	{
	}

	public void getDramaData(System.Action<DP_RESULT, List<daDrama>> resultCallBack, int qid)
	{
	}

	public void getUserPlayedProgress(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void stonePurchase(System.Action<DP_RESULT> resultCallBack, bool isAndroid, string transactionID, string receipt, string signature)
	{
	}

	private void FinishPurchase(string transactionId)
	{
	}

	public void getEventBanner(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void checkATOMReward(System.Action<DP_RESULT, string> resultCallBack, string param)
	{
	}

	public void getTransAccount(System.Action<DP_RESULT> resultCallBack)
	{
	}

	public void setTransPassword(System.Action<DP_RESULT> resultCallBack, string passwd)
	{
	}

	public void transAccount(System.Action<DP_RESULT> resultCallBack, string transferID, string passwd)
	{
	}

	public void getIncentive(System.Action<DP_RESULT> resultCallBack, string title)
	{
	}

	public void getConstConfig(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterFileList(System.Action<DP_RESULT> resultCallBack, ErrorRetry retryMode)
	{
	}

	public void getMasterFileList2(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getTutorialBundleFiles(System.Action<DP_RESULT, List<string>> resultCallBack)
	{
	}

	public void getMasterCharaInfo(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterWeaponList(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterSkillList(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterEpisodeData(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterQuestData(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterPlaceInfo(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void getMasterItemList(System.Action<DP_RESULT, Thread> resultCallBack)
	{
	}

	public void debugPurchase(System.Action<DP_RESULT> resultCallBack, int stoneNum)
	{
	}

	public void debugTutorialSkip(System.Action<DP_RESULT> resultCallBack, int step)
	{
	}

	public void getDebugQuestMaster(System.Action<DP_RESULT, QuestMaster[]> resultCallBack)
	{
	}

	public void getServiceInfo(System.Action<DP_RESULT> resultCB)
	{
	}

	public void getWorldAreaInfo(System.Action<DP_RESULT> resultCB)
	{
	}

	public void RemovalFriendsOffer(System.Action<DP_RESULT> resultCB)
	{
	}

	//URLを端末のブラウザで開き、開いたURLを返す
	public static void OpenURL(string url, System.Action<string> callback)
	{
		Application.OpenURL(url);
		if (callback != null) callback(url);
	}

	//サーバーの状態確認. true ならクライアントは止まる(メンテナンス中)
	public static bool checkServer()
	{
		return GameServer.Maintenance;
	}
}
