namespace SkillParameter
{
	// キャラクターのパラメータ.
	public class charaParameter
	{
	}
}
