/*
 * Plays each job of the game through the same text commands the console example reads, then checks
 * lines of the printed screen or, where the screen does not show a value, a script's static field.
 * Every test starts from Game.New, which resets the scripts' static state and builds a fresh
 * scene, so no test depends on another. Game.Play asserts that each command is known and returns
 * the screen after the last one, letting a test chain commands and inspect the result at each
 * step.
 */
using Xunit;
using static Game;

// One test a job of shared/JOBS.md, played through the console example's scene.
public class JobTests
{
    /// <summary>
    /// Five pizzas, then five sells at one gp each: 5 gp and no pizzas, exactly the Rick Servant's
    /// and General Store's price at buy 1x.
    /// </summary>
    private static readonly string[] FiveGp = [.. Times(5, "pizza"), .. Times(5, "sell")];

    [Fact]
    public void MakePizzaAddsPizzaDamageAndShowsItAtThePointer()
    {
        // The pointer moves first, so the damage text is placed at (100, 200); two clicks give 2
        // pizzas.
        string screen = Play(New(), "move 100 200", "pizza", "pizza");
        Assert.Contains("Pizzas (plain): 2 Pizzas", screen);
        Assert.Contains("PizzaDamage (plain) at (100, 200): +1", screen);
    }

    [Fact]
    public void PizzaCounterShowsPizzaPerSecondOnlyWhileRicksMakePizza()
    {
        Scene scene = New();
        // With no Rick, the stats text is empty, so the screen line ends right after the colon.
        Assert.Contains("PizzaStats (plain): \n", scene.Show());
        Assert.Contains("PizzaStats (plain): You're making 1 Pizza per second!", Play(scene, [.. FiveGp, "rick"]));
    }

    [Fact]
    public void SellTurnsOnePizzaIntoOneGpUntilThereIsNone()
    {
        // Two pizzas and one sell leave 1 pizza, 1 gp and the coin1 picture; the second sell gives
        // 0 pizzas and 2 gp, and the third fails and leaves the gp at 2.
        Scene scene = New("pizza", "pizza", "sell");
        Assert.Contains("Coin: coin1,", scene.Show());
        string screen = Play(scene, "sell");
        Assert.Contains("Pizzas (plain): 0 Pizzas", screen);
        Assert.Contains("Gp (yellow): 2", screen);
        Assert.Contains("Coin: coin2,", screen);
        screen = Play(scene, "sell");
        Assert.Contains("Status (plain): Not enough Pizzas to sell!", screen);
        Assert.Contains("Gp (yellow): 2", screen);
    }

    [Fact]
    public void GpCounterShowsTheGpHeldColouredByAmount()
    {
        Scene scene = New();
        Assert.Contains("Gp (red): 0", scene.Show());
        Assert.Contains("Gp (yellow): 5", Play(scene, FiveGp));
    }

    [Fact]
    public void BuyButtonCyclesTheAmountAndRepricesTheRickServant()
    {
        Scene scene = New();
        // Each press moves through 1x, 10x, 100x, MAX and back to 1x, and the Rick price is
        // recalculated every time: 13, 68903, then 5 again.
        string screen = Play(scene, "buyx");
        Assert.Contains("BuyX (plain): Buy 10x", screen);
        Assert.Contains("RickServant (crimson): Rick Servant  13 gp", screen);
        screen = Play(scene, "buyx");
        Assert.Contains("BuyX (plain): Buy 100x", screen);
        Assert.Contains("Rick Servant  68903 gp", screen);
        Assert.Contains("BuyX (plain): Buy MAX", Play(scene, "buyx"));
        screen = Play(scene, "buyx");
        Assert.Contains("BuyX (plain): Buy 1x", screen);
        Assert.Contains("Rick Servant  5 gp", screen);
    }

    [Fact]
    public void HiringARickTakesThePriceAndMakesPizzaEachSecond()
    {
        Scene scene = New(FiveGp);
        // At 5 gp the Cooks Assistant stays unlit, since its quest opens at 10 gp.
        Assert.Contains("Lit: MakePizza, Coin, BuyX, RickServant, GeneralStore", scene.Show());
        string screen = Play(scene, "rick");
        Assert.Contains("Gp (red): 0", screen);
        Assert.Contains("RickStats (plain): Ricks: 1 @ 1 per sec", screen);
        // Three seconds are 180 frames; the pizzas come from the hired Rick alone.
        Assert.Contains("Pizzas (plain): 4 Pizzas", Play(scene, "wait 3"));

        // With 25 gp and buy 10x, one press hires ten Ricks; three more presses cycle back to 1x
        // for an eleventh.
        scene = New([.. Times(25, "pizza"), .. Times(25, "sell"), "buyx", "rick"]);
        Assert.Contains("RickStats (plain): Ricks: 10 @ 10 per sec", scene.Show());
        screen = Play(scene, "buyx", "buyx", "buyx", "rick");
        Assert.Contains("RickStats (plain): Ricks: 11 @ 11 per sec", screen);

        // The count of pizzas made by Ricks is a static field that the screen does not show, so it
        // is read directly.
        scene = New([.. Times(15, "pizza"), .. Times(15, "sell"), "general", "rick", "wait 2"]);
        Assert.Equal(2, AutoPizza.pizzaGainedFromAuto);
    }

    [Fact]
    public void HiringAGeneralStoreSalesmanSellsPizzaEachSecond()
    {
        Scene scene = New(FiveGp);
        // The first salesman costs 5 gp, and the price then shows 10 gp; the three pizzas give him
        // something to sell.
        string screen = Play(scene, "general", "pizza", "pizza", "pizza");
        Assert.Contains("GeneralStats (plain): General Store sales: 1 @ 1 per sec", screen);
        Assert.Contains("GeneralStore (crimson): General Store  10 gp", screen);
        // After one second one pizza is sold, leaving 2; after three more, all are gone and the gp
        // is 3.
        screen = Play(scene, "wait 1");
        Assert.Contains("Pizzas (plain): 2 Pizzas", screen);
        screen = Play(scene, "wait 3");
        Assert.Contains("Pizzas (plain): 0 Pizzas", screen);
        Assert.Contains("Gp (yellow): 3", screen);
    }

    [Fact]
    public void CooksAssistantQuestOpensAt10GpAndCompletesAt20Pizzas()
    {
        Scene scene = New();
        Assert.Contains("CooksAssistant (crimson): Cooks Assistant  Reach 10 gp", scene.Show());
        string screen = Play(scene, [.. FiveGp, .. FiveGp]);
        Assert.Contains("CooksAssistant (white): Cooks Assistant  Quest Available", screen);
        Assert.Contains("Status (plain): Quest Available!", screen);
        Assert.Contains("Status (plain): Quest Started!", Play(scene, "quest"));
        // The move runs a frame, which updates the quest text, and also places the next pizza's
        // damage text at (1, 1).
        Assert.Contains("CooksAssistant (yellow): Cooks Assistant  Reach 20 pizzas.", Play(scene, "move 1 1"));
        screen = Play(scene, Times(20, "pizza"));
        Assert.Contains("Status (plain): Quest Complete!", screen);
        // The finished quest adds 100 XP, and the next pizza shows +2 damage instead of +1.
        Assert.Equal(100, GlobalXp.extraCookingXp);
        Assert.Contains("PizzaDamage (plain) at (1, 1): +2", Play(scene, "pizza"));
    }

    [Fact]
    public void EachCookingLevelIsAnnouncedAndDoublesPizzaPerSecond()
    {
        Scene scene = New([.. FiveGp, "rick"]);
        // Forty-nine seconds are 2940 frames of one Rick making pizza, enough for cooking level 2.
        string screen = Play(scene, "wait 49");
        Assert.Contains("Level (plain): CookingLevel: 2 / 99 XP: 5 / 11", screen);
        Assert.Contains("Status (plain): Congratulations, you've just advanced a Cooking Level! Your Cooking is now 2.", screen);
        Assert.Contains("PizzaStats (plain): You're making 2 Pizzas per second!", screen);
    }

    [Fact]
    public void TooltipShowsTheDescriptionBesideThePointerUntilItLeaves()
    {
        Scene scene = New("move 100 200");
        // The pointer is at (100, 200), so the text is placed 80 to the right and 105 below it.
        Assert.Contains("Tooltip (plain) at (180, 95): Hire Rick Servant - 5 gp", Play(scene, "hover rick"));
        Assert.DoesNotContain("Tooltip", Play(scene, "leave"));
    }

    [Fact]
    public void CameraKeepsTheScene1188UnitsWide()
    {
        Scene scene = New();
        // Both sizes equal 1188 × height ÷ width ÷ 2: 1188 × 720 ÷ 1280 ÷ 2 = 334.125, and 1188 ×
        // 668 ÷ 594 ÷ 2 = 668.
        Assert.Contains("camera size: 334.125", scene.Show());
        Assert.Contains("camera size: 668", Play(scene, "screen 594 668"));
    }
}
