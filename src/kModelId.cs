/// <summary>
/// Player models come in male/female pairs where the female id is the male id plus one; for
/// example, angel is 80021 and 80022. Declaration order is not numeric: ninja (80013–80014) is
/// listed before bountyHunter (80011–80012).
/// </summary>
public enum kModelId
{
	/// 无
	none				= 0,
	/// 原始的男性模建
	original_male		= 80001,
	/// 原始的女性模建
	original_female		= 80002,
	/// 富商男性模建
	banker_male			= 80003,
	/// 富商女性模建
	banker_female		= 80004,
	/// 战士男性模建
	soldier_male		= 80005,
	/// 战士女性模建
	soldier_female		= 80006,
	/// 名侦探男性模建
	detective_male		= 80007,
	/// 名侦探女性模建
	detective_female	= 80008,
	/// 摇滚明星男性模建
	rockStar_male		= 80009,
	/// 摇滚明星女性模建
	rockStar_female		= 80010,
	/// 忍者男性模建
	ninja_male			= 80013,
	/// 忍者女性模建
	ninja_female		= 80014,
	/// 赏金猎人男性模建
	bountyHunter_male	= 80011,
	/// 赏金猎人女性模建
	bountyHunter_female	= 80012,
	/// 法师男性模建
	mage_male			= 80015,
	/// 法师女性模建
	mage_female			= 80016,
	/// 骑士男性模建
	knight_male			= 80017,
	/// 骑士女性模建
	knight_female		= 80018,
	/// 恐龙男性模建
	dinosaur_male		= 80019,
	/// 恐龙女性模建
	dinosaur_female		= 80020,
	/// 天使男性模建
	angel_male			= 80021,
	/// 天使女性模建
	angel_female		= 80022,
	/// 鸭子男性模建
	duck_male			= 80023,
	/// 鸭子女性模建
	duck_female			= 80024,
	
	/// <summary>
	/// These are single ids in a separate 92000 range, with no male/female pair.
	/// </summary>
	werewolf			= 92015,
	succubus			= 92019,
}
