/// <summary>
/// A first-description item holding a title, a message and a USER_FLAGS flag.
/// </summary>
public struct sFirstDescItem
{
	public string title;

	public string message;

	public USER_FLAGS flag;
}
