// ユーザーのパーティ番号の区分(Max: 計画パーティの上限、6 以降は進化合成などの別用途)
public enum UserType
{
	Max = 6,
}
