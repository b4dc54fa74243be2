namespace DataTable
{
	// 石の課金処理用のショップ情報.
	public class CheckAieShopInfo
	{
	}
}
