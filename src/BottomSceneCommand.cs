// 初期シーンからボトムシーンへの指示
public enum BottomSceneCommand
{
	/// <summary>
	/// The first member, value 0, carrying no instruction.
	/// </summary>
	None,
	to_nebula_member,
}
