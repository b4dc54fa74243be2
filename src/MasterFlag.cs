/// <summary>
/// Master flags that start at 1, so DisableBase is 1 and DisableMaterial is 2.
/// </summary>
public enum MasterFlag
{
	DisableBase = 1,
	DisableMaterial
}
