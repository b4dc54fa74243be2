/// <summary>
/// Button state, with nonActivate at 0 and activate at 1.
/// </summary>
public enum ButtonActivateState
{
	nonActivate,
	activate
}
