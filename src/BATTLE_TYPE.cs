// キャラの戦い方
public enum BATTLE_TYPE
{
}
