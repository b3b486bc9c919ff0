/*
 * Each test builds its own scene with Example.StartScene, which loads the CSV into ImportExcel and
 * then sends Awake, Start and Update. It then presses controls by name through Example.Control and
 * compares the text the scene shows. The clipboard is one static string shared by all tests.
 */
using Xunit;

public class Tests
{
    /// <summary>
    /// The header row is kept as row zero, so this table has seven rows. Bolts appears under two
    /// quests, 2 and 3, so its total is 5.
    /// </summary>
    const string Csv =
        "Quest,Item,Quantity,Class\n" +
        "Lavatory Level 1,Screws,4,Item\n" +
        "Lavatory Level 1,Bolts,2,Item\n" +
        "Lavatory Level 1,Level 1 Mechanic,1,Trader\n" +
        "Lavatory Level 2,Bolts,3,Item\n" +
        "Lavatory Level 2,Lavatory Level 1,1,Module\n" +
        "Stash Level 2,Roubles,1000,Requirement\n";

    /// <summary>
    /// Each quest line is followed by its items, indented with " \t -". The header shows up as a
    /// quest named "Quest" with the item "Item - Quantity". The Roubles row of class Requirement
    /// does not appear here.
    /// </summary>
    const string Grouped =
        "Quest\n \t -Item - Quantity\n" +
        "Lavatory Level 1\n \t -Screws - 4\n \t -Bolts - 2\n \t -Level 1 Mechanic - 1\n" +
        "Lavatory Level 2\n \t -Bolts - 3\n \t -Lavatory Level 1 - 1\n";

    [Fact]
    public void AwakeLoadsTheTableWithTheHeaderAsRowZero()
    {
        ImportExcel table = Example.StartScene(Csv).RItems;
        Assert.Equal(7, table.RequiredItems.Count);
        Assert.Equal("Quest", table.RequiredItems[0].Quest);
        // SKU is the row's index counted with the header, so row 3 has SKU 3.
        ImportExcel.RequiredItem row = table.RequiredItems[3];
        Assert.Equal(3, row.SKU);
        Assert.Equal("Lavatory Level 1", row.Quest);
        Assert.Equal("Level 1 Mechanic", row.ItemName);
        Assert.Equal("1", row.ItemQuantity);
        Assert.Equal("Trader", row.ItemClass);
    }

    [Fact]
    public void StartShowsTheGroupedListAndUpdateSetsItsHeight()
    {
        TextManager manager = Example.StartScene(Csv);
        Assert.Equal(Grouped, manager.right2.text);
        // Four quests (the header among them) and six item rows, one font size each.
        Assert.Equal(10 * 36, manager.right2H);
        Assert.Equal(manager.right2H, manager.right2.rectTransform.sizeDelta.y);
    }

    [Fact]
    public void FilterButtonsHideTheirRowsAndASecondPressUndoes()
    {
        TextManager manager = Example.StartScene(Csv);
        string traders = Example.Control(manager, "NoTraders");
        Assert.DoesNotContain("Mechanic", traders);
        Assert.Contains("-Lavatory Level 1 - 1", traders);
        // Pressing the same button a second time brings back the full grouped text.
        Assert.Equal(Grouped, Example.Control(manager, "NoTraders"));
        string modules = Example.Control(manager, "NoModules");
        Assert.DoesNotContain("-Lavatory Level 1 - 1", modules);
        Assert.Contains("Mechanic", modules);
        Assert.Equal(Grouped, Example.Control(manager, "NoModules"));
        // NoItems drops the header group as well as the Item rows, so only the Trader and Module
        // rows are left.
        Assert.Equal("Lavatory Level 1\n \t -Level 1 Mechanic - 1\nLavatory Level 2\n \t -Lavatory Level 1 - 1\n", Example.Control(manager, "NoItems"));
        Assert.Equal(Grouped, Example.Control(manager, "NoItems"));
        // A control name with no match leaves the list as it was.
        Assert.Equal(Grouped, Example.Control(manager, "Unknown"));
    }

    [Fact]
    public void GroupedSwitchesToTotalsPerItemAndBack()
    {
        TextManager manager = Example.StartScene(Csv);
        // Totals are summed across quests and sorted by item name, so Bolts is 2+3=5. The Trader
        // and Module rows and the header are left out.
        Assert.Equal("Bolts - 5\nRoubles - 1000\nScrews - 4\n", Example.Control(manager, "Grouped"));
        Assert.False(manager.WorkingLabel.enabled);
        Assert.Equal(Grouped, Example.Control(manager, "Grouped"));
    }

    [Fact]
    public void SearchKeepsRowsWhoseItemOrQuestHoldsTheWordsInAnyCase()
    {
        TextManager manager = Example.StartScene(Csv);
        // Matching ignores case and checks the quest name too. "level 2" keeps every row of
        // Lavatory Level 2 and only that quest.
        Assert.Equal("Lavatory Level 1\n \t -Screws - 4\n", Example.Control(manager, "Search sCREWS"));
        Assert.Equal("Lavatory Level 2\n \t -Bolts - 3\n \t -Lavatory Level 1 - 1\n", Example.Control(manager, "Search level 2"));
        Assert.Equal(Grouped, Example.Control(manager, "Search"));
    }

    [Fact]
    public void CopyPutsTheShownTotalsOnTheClipboard()
    {
        TextManager manager = Example.StartScene(Csv);
        string shown = Example.Control(manager, "Grouped");
        // Copy returns the clipboard, which holds the same totals text the scene showed.
        Assert.Equal(shown, Example.Control(manager, "Copy"));
    }
}
