/*
 * Three directions valued -1, 0 and 1, so Toggle is the default value.
 */
namespace AnimationOrTween {
	public enum Direction : int
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
