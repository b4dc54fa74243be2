public enum TransitionType
{
	None,
	Fade,
	FadeWait
}
