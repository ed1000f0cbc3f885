/*
 * Signs match Direction: -1 after reverse, 1 after forward, 0 means none.
 */
namespace AnimationOrTween {
	public enum DisableCondition : int
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
