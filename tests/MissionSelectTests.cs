/*
 * Checks the mission select screen: the lock icons for each unlocked count, mission descriptions,
 * loading a chosen mission, and the back and escape routes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionSelectTests : Play
{
    [Theory]
    [InlineData(1, "Lock2\nLock3\nLock4\n")]
    [InlineData(2, "Lock3\nLock4\n")]
    [InlineData(3, "Lock4\n")]
    [InlineData(4, "")]
    public void LocksFollowTheUnlockedMissions(int unlocked, string locks)
    {
        // Each unlocked mission removes one lock, counting from Lock2, so 4 leaves none. The locks
        // print last, after LoadingBar.
        Assert.EndsWith("LoadingBar <bar>\n" + locks, Start("Missions", ("Unlockedmissions", unlocked)));
    }

    [Fact]
    public void ALockedMissionShowsNoDescriptionAndTheChosenOneLoadsShowingItsProgress()
    {
        Start("Missions", ("Unlockedmissions", 2));
        Assert.DoesNotContain("missionDescription", Do("MissionDes gunshipbattlescene3"));
        Assert.Contains("missionDesText \"Destroy enemy oil tanks", Do("MissionDes gunshipbattlescene2"));
        var progress = GameObject.Find("Loadingtext").GetComponent<Text>();
        var bar = GameObject.Find("LoadingBar").transform;
        // Setting z to 2 shows that the load resets only the bar's x scale, to 0, and leaves z
        // alone.
        bar.localScale = new Vector3(1, 1, 2);
        Assert.StartsWith("== gunshipbattlescene2 ==\nGameController\nTopBar\n  Targetcounter \"3/3\"", Do("LoadLevel"));
        Assert.Equal("0%", progress.text);
        Assert.Equal(0, bar.localScale.x);
        Assert.Equal(2, bar.localScale.z);
        // Loading a mission also saves HideBanner as 1.
        Assert.Equal(1, Saved("HideBanner"));
    }

    [Fact]
    public void BackLoadsTheMainMenuAndEscapeTheStore()
    {
        Start("Missions");
        Assert.StartsWith("sound: click\n== mainmenu ==", Do("back"));
        Start("Missions");
        // Escape leads to the store, while back leads to the main menu.
        Assert.StartsWith("sound: click\n== storeScene2 ==", Do("escape"));
    }
}
