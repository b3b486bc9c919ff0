using Xunit;

public class Tests
{
    const string Csv =
        "Quest,Item,Quantity,Class\n" +
        "Lavatory Level 1,Screws,4,Item\n" +
        "Lavatory Level 1,Bolts,2,Item\n" +
        "Lavatory Level 1,Level 1 Mechanic,1,Trader\n" +
        "Lavatory Level 2,Bolts,3,Item\n" +
        "Lavatory Level 2,Lavatory Level 1,1,Module\n" +
        "Stash Level 2,Roubles,1000,Requirement\n";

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
        Assert.True(manager.right2H > 0);
        Assert.Equal(manager.right2H, manager.right2.rectTransform.sizeDelta.y);
    }
}
