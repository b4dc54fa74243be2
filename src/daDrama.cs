// ドラマ(シナリオ)のデータ.
public class daDrama
{
}
