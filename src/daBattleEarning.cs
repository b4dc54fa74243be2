// 戦闘で得たもの(battleResult の結果).
public class daBattleEarning
{
}
