/*
 * Three choices valued 0 to 2; DoNothing, at zero, is the default.
 */
namespace AnimationOrTween {
	public enum EnableCondition : int
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
