/*
 * Checks the edges of the rules the jobs rely on, such as unlit buttons, sales limited by the
 * rate, coin pictures at each gp boundary, and tooltip placement at the screen's edge. Some tests
 * set a static field or call a script directly, then run frames, to reach states that commands
 * alone cannot reach.
 */
using Xunit;
using static Game;

// The rules and branches that the jobs rest on.
public class RuleTests
{
    [Fact]
    public void UnlitButtonsDoNothingBelowTheirPrice()
    {
        // At 1 gp all three buttons are unlit, so Press skips their clicks: the gp stays 1 and
        // both stats lines stay hidden.
        string screen = Play(New("pizza", "sell"), "rick", "general", "quest");
        Assert.Contains("Gp (yellow): 1", screen);
        Assert.DoesNotContain("RickStats", screen);
        Assert.DoesNotContain("GeneralStats", screen);
        Assert.Contains("CooksAssistant (crimson): Cooks Assistant  Reach 10 gp", screen);
    }

    [Fact]
    public void GeneralStoreSellsOnlyWhatCoversItsRateAndDoublesItsPrice()
    {
        // Fifteen gp minus the 5 gp salesman leaves 10; with no pizzas, three seconds sell
        // nothing.
        Scene scene = New([.. Times(15, "pizza"), .. Times(15, "sell"), "general"]);
        string screen = Play(scene, "wait 3");
        Assert.Contains("Gp (yellow): 10", screen);
        Assert.Contains("GeneralStore (white): General Store  10 gp", screen);
        // The second salesman doubles both the rate and the price; one pizza is less than the rate
        // of 2, so it stays unsold.
        screen = Play(scene, "general", "pizza", "wait 2");
        Assert.Contains("GeneralStats (plain): General Store sales: 2 @ 2 per sec", screen);
        Assert.Contains("General Store  20 gp", screen);
        Assert.Contains("Pizzas (plain): 1 Pizzas", screen);
    }

    [Theory]
    [InlineData(1, "Coin: coin1,")]
    [InlineData(2, "Coin: coin2,")]
    [InlineData(3, "Coin: coin3,")]
    [InlineData(4, "Coin: coin4,")]
    [InlineData(25, "Coin: coin5,")]
    [InlineData(26, "Coin: coin25,")]
    [InlineData(250, "Coin: coin100,")]
    [InlineData(1000, "Coin: coin250,")]
    [InlineData(10000, "Coin: coin1000,")]
    [InlineData(10001, "Coin: coin10000,")]
    [InlineData(250000, "Gp (white): 250K")]
    [InlineData(20000000, "Gp (green): 20.0M")]
    public void CoinPictureAndGpCounterFollowTheGpHeld(double gp, string shown)
    {
        Scene scene = New();
        // The gp is set directly and one frame runs so the scripts refresh the display; each pair
        // of rows, such as 25 and 26, marks a boundary.
        GlobalGp.gpCount = gp;
        scene.Frames(1);
        Assert.Contains(shown, scene.Show());
    }

    [Fact]
    public void TooltipSwitchesSidesAtTheScreenEdgeAndHides()
    {
        Scene scene = New("move 1200 300");
        // Near the right edge the text sits left of the pointer; on a 1600-wide screen the same
        // pointer gets the usual +80 offset.
        Assert.Contains("Tooltip (plain) at (1150, 195): Hire General Store Salesman - 5 gp", Play(scene, "hover general"));
        Assert.Contains("Tooltip (plain) at (1280, 195)", Play(scene, "move 1200 300", "screen 1600 900"));
        // "wait 0" runs no frame, so the tooltip is hidden by PointerEnter itself.
        scene.tooltip.PointerEnter();
        Assert.DoesNotContain("Tooltip", Play(scene, "wait 0"));
    }

    [Fact]
    public void StartingTheQuestHidesItsTooltip()
    {
        // Hovering the quest shows its tooltip; starting the quest must remove it.
        Scene scene = New([.. Times(10, "pizza"), .. Times(10, "sell"), "hover quest"]);
        Assert.Contains("Tooltip", scene.Show());
        Assert.DoesNotContain("Tooltip", Play(scene, "quest"));
    }
}
