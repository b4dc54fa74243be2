// 石ショップの商品情報.
public class StoneShopInfo
{
}
