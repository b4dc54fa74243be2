/// <summary>
/// Market values, with market_idle at 0, market_shanda at 1 and market_max at 2.
/// </summary>
public enum MarketInfo
{
	market_idle,
	market_shanda,
	market_max
}
