// バトル中のキャラのパラメーター
public class BattleParam
{
}
