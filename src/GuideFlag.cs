/*
 * Bit masks stored in GuideController.guideFlag, one bit per guide; the trailing comments give
 * each value in binary and decimal.
 */
using UnityEngine;

public class GuideFlag
{
	/// <summary>
	/// No constant here uses bit 0, 12 or 15 to 17. Each flag must be a distinct bit below 64 to
	/// fit the long.
	/// </summary>
	public const long enterHome			= 1L << 1;	// 0000 0010	2
	public const long attack			= 1L << 2;	// 0000 0100	4
	public const long homeBtnUnlock		= 1L << 3;	// 0000 1000	8
	public const long putFurniture		= 1L << 4;	// 0001 0000	16
	public const long auction			= 1L << 5;	// 0010 0000	32
	public const long backpackBtnUnlock	= 1L << 6;	// 0100 0000	64
	public const long locate            = 1L << 7;  // 1000 0000    128
	public const long summonCat         = 1L << 8;  // 1 0000 0000  256
	public const long firstEnterGame    = 1L << 9;  // 10 0000 0000     512
	public const long build				= 1L << 10; // 100 0000 0000	1024
	public const long findSb			= 1L << 11; // 1000 0000 0000	2048
	public const long luxuryChange		= 1L << 13; // 0010 0000 0000 0000	8192
	public const long upgradeBuilding	= 1L << 14; // 0100 0000 0000 0000	16384
	/// <summary>
	/// A bit shared by two constants would make getGuideFlag report both guides as done when either
	/// is set.
	/// </summary>
	public const long sponsor			= 1L << 18; // 0100 0000 0000 0000 0000	262144
}
