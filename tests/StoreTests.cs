/*
 * Exercises the two store scenes. storeScene2 browses helicopters with ChangeHeli, buys with enter
 * or BuyHeli, and shows timed messages and a rate dialog; storeScene is the basic store. Prices,
 * stats and messages are read from the printed screen, and purchases from saved keys such as cash
 * and the per-helicopter stat flags.
 */
using Xunit;

public class StoreTests : Play
{
    [Fact]
    public void BrowsingShowsEachHelicoptersPriceAndStats()
    {
        // The havoc page shows a Life of 1100, matching the seeded HavocHP, so the shown stats
        // come from saved values.
        Start("storeScene2", ("HavocHP", 1100));
        var tiger = Do("ChangeHeli Tiger");
        Assert.Contains("  Price \"Price: 220000$\"\nLife \"Life = 700\"\nSpeed \"speed = 65%\"\nMissileCpacity \"Missiles = 8\"\npurchse <purchase>\n", tiger);
        Assert.DoesNotContain("Upgrade", tiger);
        Assert.Contains("Price \"Price: 400000$\"\nLife \"Life = 1100\"", Do("ChangeHeli havoc"));
        // Choosing the object named Text, which is no helicopter, blanks the stat texts and hides
        // the purchase button.
        var text = Do("ChangeHeli Text");
        Assert.Contains("Life \"\"\nSpeed \"\"\nMissileCpacity \"\"\n", text);
        Assert.DoesNotContain("purchse", text);
        // Chinook has no stats, shown as n/a, and carries a Coming soon label.
        var chinook = Do("ChangeHeli Chinook");
        Assert.Contains("Life \"Life = n/a\"", chinook);
        Assert.Contains("CommingSoon \"Coming soon\"", chinook);
        // An owned helicopter hides its price tag and shows the play sprite on the purchase
        // button, beside Upgrade.
        var gunship = Do("ChangeHeli Gunship");
        Assert.DoesNotContain("PriceTag", gunship);
        Assert.Contains("purchse <play>\nUpgrade <upgrade>\n", gunship);
    }

    [Fact]
    public void BuyingTakesThePriceAndSavesTheHelicopterWhichThenEntersTheMissions()
    {
        // Cash equal to the 220000 price leaves 0. The first enter buys the Tiger, and the second,
        // now on an owned helicopter, loads Missions and saves HeliNum 2.
        Start("storeScene2", ("cash", 220000));
        Do("ChangeHeli Tiger");
        var bought = Do("enter");
        Assert.Contains("text \"You got a new helicopter\"\nDollarText \"0\"", bought);
        Assert.Contains("purchse <play>\nUpgrade <upgrade>\n", bought);
        Assert.Equal(1, Saved("tigerstat"));
        Assert.Equal(0, Saved("cash"));
        Assert.Contains("== Missions ==", Do("enter"));
        Assert.Equal(2, Saved("HeliNum"));
    }

    [Fact]
    public void TooLittleCashAndAlreadyOwnedGiveMessagesThatClearAfterThreeSeconds()
    {
        Start("storeScene2", ("cash", 300000), ("Cobrastat", 1));
        Do("ChangeHeli mi17showcase");
        // The message stays through 2.5 s and is cleared once the extra 0.5 s brings the total to
        // 3 s.
        Assert.Contains("text \"You dont have enough money\"", Do("BuyHeli"));
        Assert.Contains("text \"You dont have enough money\"", Do("wait 2.5"));
        Assert.Contains("text \"\"", Do("wait 0.5"));
        Do("ChangeHeli Cobra");
        Assert.Contains("text \"You already have this helicopter\"", Do("BuyHeli"));
        // Neither failed purchase spends cash or saves a stat flag.
        Assert.Equal(300000, Saved("cash"));
        Assert.Equal(-1, Saved("Mi17stat"));
    }

    [Fact]
    public void TheRateDialogShowsOnceAfterAMissionAndRateOpensTheStorePage()
    {
        // The rate dialog appears only after a mission and only once. Play.Start resets RateShown
        // so each test begins without it.
        Assert.DoesNotContain("RateUs", Start("storeScene2"));
        Start("gunshipbattlescene1");
        Do("Menu");
        Assert.Contains("RateUs \"Enjoying the game? Rate us\"", Do("Store"));
        Assert.DoesNotContain("RateUs", Do("DissmisRate"));
        Do("back");
        Assert.DoesNotContain("RateUs", Do("Store"));
        // Rate opens the store page and saves Rated as 1.
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.gunship\n", Do("rate"));
        Assert.Equal(1, Saved("Rated"));
    }

    [Fact]
    public void BasicStoreSellsTheTigerAndTheCobraOnly()
    {
        // The basic store opens on an owned 400000 helicopter. Buying the Cobra at 300000 with
        // 300000 cash leaves 0 $ and saves Cobrastat.
        Assert.Contains("DollarText \"300000 $\"\nPrice \"Price: 400000$\"", Start("storeScene", ("cash", 300000)));
        Assert.Contains("text \"You already have this helicopter\"", Do("BuyHeli"));
        Assert.Contains("Price \"Price: 300000$\"", Do("ChangeHeli Cobra"));
        Assert.Contains("text \"You get a new helicopter\"\nDollarText \"0 $\"", Do("BuyHeli"));
        Assert.Equal(1, Saved("Cobrastat"));
        Assert.Contains("Price \"Price: 220000$\"", Do("ChangeHeli Tiger"));
        Assert.Contains("text \"You dont have enough money\"", Do("BuyHeli"));
        // The Chinook is priced as 500000+ and cannot be bought in this store.
        Assert.Contains("Price \"Price: 500000+ $\"", Do("ChangeHeli Chinook"));
        Assert.Contains("text \"cant get this in beginner level\"", Do("BuyHeli"));
        Assert.Contains("== mainmenu ==", Do("back"));
    }

    [Fact]
    public void ResetsBackButtonLoadsTheMainMenu()
    {
        // This scene draws a GUI button labelled BACK, which the host's gui command clicks.
        Assert.EndsWith("gui: [BACK]\n", Start("storeScene"));
        Assert.StartsWith("== mainmenu ==", Do("gui BACK"));
    }

    [Fact]
    public void TheRotorTurnsAndTheShownHelicoptersDescriptionShows()
    {
        var tiger = Start("storeScene2", ("HeliNum", 2));
        // The rotor gains 30 degrees about y on each frame the host runs: 30 at start and 60 after
        // one 0.1 s wait.
        Assert.Contains("Tiger\n  rotor turned (0, 30, 0)\nTiger description \"Fast and light\"\n", tiger);
        Assert.Contains("rotor turned (0, 60, 0)", Do("wait 0.1"));
        // Changing helicopter hides the Tiger and its description and shows the gunship's.
        var gunship = Do("ChangeHeli Gunship");
        Assert.DoesNotContain("Tiger", gunship);
        Assert.Contains("Gunship description \"The heavy gunship\"", gunship);
    }
}
