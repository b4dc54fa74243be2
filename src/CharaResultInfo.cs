// キャラごとの戦闘結果.
public class CharaResultInfo
{
}
