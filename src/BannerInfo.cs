// バナーの情報
public class BannerInfo
{
}
