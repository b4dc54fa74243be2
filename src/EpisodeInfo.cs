// シナリオのエピソード情報
public class EpisodeInfo
{
}
