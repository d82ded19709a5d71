/*
 * Buys upgrades on the upgrade scene and checks the price steps, the point sprites, the cash left
 * and the saved stats, separately for each helicopter and each stat. It also checks the fully
 * upgraded and low-cash messages and the route back.
 */
using Xunit;

public class UpgradeTests : Play
{
    [Theory]
    [InlineData("speedUgrade", "AppcheTopSpeed", "Speed", "speeddollarText", 75, 78, 80)]
    [InlineData("healthUpgrade", "AppcheHP", "health", "healthdollarText", 750, 780, 800)]
    [InlineData("MissileUpgrade", "AppcheMissleCapacity", "Missilecapacity", "missiledollarText", 12, 14, 16)]
    public void EachUpgradeCosts5000Then7000Then10000AndSavesTheStat(string button, string stat, string image, string price, int first, int second, int third)
    {
        // 22000 cash covers exactly 5000 + 7000 + 10000. Each press shows one more point sprite,
        // the next price (n/a after the third) and the cash left: 17000, then 10000, then 0.
        Assert.Contains(price + " \"5000$\"", Start("upgradescene", ("cash", 22000)));
        (int stat, string sprite, string next, int cash)[] steps = { (first, "onepoint", "7000$", 17000), (second, "twopoint", "10000$", 10000), (third, "threepoint", "n/a", 0) };
        foreach (var step in steps)
        {
            var shown = Do(button);
            Assert.Contains(image + " <" + step.sprite + ">", shown);
            Assert.Contains(price + " \"" + step.next + "\"", shown);
            Assert.Contains("dollars \"" + step.cash + "\"", shown);
            Assert.Equal(step.stat, Saved(stat));
        }
    }

    [Theory]
    [InlineData(2, "Tiger", "TigerTopSpeed", 75)]
    [InlineData(3, "Cobra", "CobraTopSpeed", 75)]
    [InlineData(4, "havoc", "HavocTopSpeed", 87)]
    [InlineData(5, "mi17showcase", "Mi17TopSpeed", 60)]
    public void EachHelicopterIsUpgradedOnItsOwn(int heli, string name, string stat, int speed)
    {
        // HeliNum picks the helicopter to upgrade. Only that helicopter's own speed key is raised
        // (havoc saves 87) and AppcheTopSpeed stays unset.
        Assert.Contains("\n" + name + "\n", Start("upgradescene", ("cash", 5000), ("HeliNum", heli)));
        Do("speedUgrade");
        Assert.Equal(speed, Saved(stat));
        Assert.Equal(-1, Saved("AppcheTopSpeed"));
    }

    [Fact]
    public void FullyUpgradedAndTooLittleCashGiveMessagesThatClearAfterThreeSeconds()
    {
        // Saved upgrade levels set the sprites at load: 3 shows threepoint with n/a, 1 shows
        // onepoint with 7000$, and an unset level shows blank.
        var shown = Start("upgradescene", ("cash", 4000), ("Appachespeedupgrade", 3), ("Appachehealthupgrade", 1));
        Assert.Contains("Speed <threepoint>\nhealth <onepoint>\nMissilecapacity <blank>\nspeeddollarText \"n/a\"\nhealthdollarText \"7000$\"", shown);
        Assert.Contains("Info \"Fully Upgraded\"", Do("speedUgrade"));
        // The Fully Upgraded message is gone after a 3 s wait.
        Assert.Contains("Info \"\"", Do("wait 3"));
        Assert.Contains("Info \"You don't have enough cash\"", Do("healthUpgrade"));
        // Failing for lack of cash leaves both the cash and the upgrade level unchanged.
        Assert.Equal(4000, Saved("cash"));
        Assert.Equal(1, Saved("Appachehealthupgrade"));
    }

    [Fact]
    public void BackAndEscapeReturnToTheScreenTheUpgradesWereOpenedFrom()
    {
        // The upgrade scene returns to whichever scene opened it: escape goes back to mainmenu,
        // and back goes to storeScene2. The store's button is named Upgrde.
        Start("mainmenu");
        Do("Upgrade");
        Assert.StartsWith("sound: click\n== mainmenu ==", Do("escape"));
        Start("storeScene2");
        Do("Upgrde");
        Assert.StartsWith("sound: click\n== storeScene2 ==", Do("back"));
    }
}
