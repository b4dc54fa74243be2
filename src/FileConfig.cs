/// <summary>
/// The constructor takes a string and ignores it; the class holds no state.
/// </summary>
public class FileConfig
{	
	public FileConfig(string tmp){}
}
