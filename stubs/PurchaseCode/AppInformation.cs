// Stand-in for the purchase-code (download code) service: it answers unpaid; there is no public switch to paid.
public class AppInformation
{
	private static AppInformation _instance;
	private static bool _paid;

	public static AppInformation GetInstance()
	{
		if (_instance == null) _instance = new AppInformation();
		return _instance;
	}

	// The Nebula code state the service reports for this device.
	public NebulaUtility.NebulaCodeReson CodeState
	{
		get { return _paid ? NebulaUtility.NebulaCodeReson.SUCCEED_PURCHASE : NebulaUtility.NebulaCodeReson.NOT_AUTHED; }
	}

	public void PurchaseCodeStatusCheck(System.Action<bool> callback)
	{
		callback(_paid);
	}
}
