/// <summary>
/// Skill data with a name that is empty by default, plus an empty filter-type enum.
/// </summary>
public class skillParameter
{
	public enum eSkillFilterType
	{
	}

	public string Name = "";
}
