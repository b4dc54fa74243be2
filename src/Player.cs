// 他のプレイヤー
public class Player
{
	public int id;
}
