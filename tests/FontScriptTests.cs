using Xunit;

// The scripts keep the game's state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FontScriptTests
{
    /// <summary>
    /// 99999 prints whole and 250000 as 250K, so shortening starts between them.
    /// </summary>
    [Theory]
    [InlineData(0, "0")]
    [InlineData(99999, "99999")]
    [InlineData(250000, "250K")]
    [InlineData(12345678, "12.3M")]
    [InlineData(25000000000, "2.50E+10")]
    public void PrintBigNumberStringShortensBySize(double value, string shown) =>
        Assert.Equal(shown, FontScript.printBigNumberString(value));
}
