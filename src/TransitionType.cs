/// <summary>
/// Transition styles, running from None at 0 through Quick at 5.
/// </summary>
public enum TransitionType
{
	None,
	Fade,
	FadeWait,
	Normal,
	Forced,
	Quick
}
