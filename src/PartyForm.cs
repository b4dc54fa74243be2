// サーバーに送るパーティ編成.
public class PartyForm
{
}
