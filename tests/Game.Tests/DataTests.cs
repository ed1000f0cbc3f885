/*
 * Checks that the managers and the Hashtable valueForKey extension read the shipped tables the way
 * the game does. Known rows give their values, and rows that are not there give an empty name or
 * zero. Each cell converts to the type of the default it is asked with.
 */
using System.Collections;
using Xunit;

// The data tables that ship in src/Resources, read as the game's managers read them.
public class DataTests
{
	[Fact]
	public void ManagersFindTheRowsOfTheStartPathInTheirTables()
	{
		// Set before the first lookup so that the career names come out in the English the
		// assertions expect.
		Localization.language = "English";
		CareerManager careers = CareerManager.sharedManager();
		Assert.Equal(80001, careers.getCareerModel(1, kSex.male));
		Assert.Equal(80002, careers.getCareerModel(1, kSex.female));
		Assert.Equal("Townsman", careers.getCareerName(1, kSex.male, 1));
		Assert.Equal(string.Empty, careers.getCareerName(13, kSex.male, 1));

		ExpManager levels = ExpManager.sharedManager();
		Assert.Equal(100, levels.getExpTotalToLevelUp(1));
		Assert.Equal(0, levels.getExpTotalToLevelUp(99));
	}

	[Fact]
	public void TableCellsConvertToTheTypeAskedAndMissingOnesGiveTheDefault()
	{
		var row = new Hashtable { { "count", 3 }, { "rate", 2.6f }, { "text", "12" }, { "name", "Coin" }, { "sex", 1 } };
		Assert.Equal(3L, row.valueForKey<long>("count", 0L));
		// The float 2.6f, asked for as an int, gives 3, so the conversion rounds rather than
		// truncates.
		Assert.Equal(3, row.valueForKey("rate", 0));
		Assert.Equal(12, row.valueForKey("text", 0));
		// "Coin" cannot become an int, so the default 7 comes back instead of an exception.
		Assert.Equal(7, row.valueForKey("name", 7));
		Assert.Equal("none", row.valueForKey("missing", "none"));
		Assert.Equal(kSex.female, row.valueForKey("sex", kSex.male));
	}
}
