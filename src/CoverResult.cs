// イベントの表紙の結果
public class CoverResult
{
}
