/// <summary>
/// Four slots numbered 1 to 4; the default value 0 matches no member.
/// </summary>
public enum UserResourseType
{
	HeadIcon						= 1,
	Photo1							= 2,
	Photo2							= 3,
	Photo3							= 4,
}
