/*
 * Plays the mission scenes through the host. It covers pausing, the pause menu's buttons,
 * destroying targets to finish a mission, game over, target patrols and the cameras. Targets are
 * removed with the host's destroy command, which counts Targetcounter down. Destroying the third
 * completes the mission, pays into cash and raises Unlockedmissions. Time.timeScale,
 * AudioListener.pause and the enabled flag of the player's RadarSystem show whether play is
 * paused.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests : Play
{
    [Fact]
    public void EscapePausesTimeAndRadarWithATipAndResumeGoesOn()
    {
        Start("gunshipbattlescene1");
        var paused = Do("escape");
        // The pause menu replaces the top bar and carries a non-empty tip.
        Assert.StartsWith("sound: click\n== gunshipbattlescene1 ==\nGameController\nPauseMenu\n  PauseTip \"", paused);
        Assert.DoesNotContain("PauseTip \"\"", paused);
        Assert.DoesNotContain("TopBar", paused);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.False(GameObject.Find("Player").GetComponent<RadarSystem>().enabled);
        // A one-second wait runs round(1 / 0.1) = 10 frames, yet with timeScale 0 the screen is
        // unchanged. Only the click line is missing, because wait presses no button.
        Assert.Equal(paused.Substring("sound: click\n".Length), Do("wait 1"));
        var resumed = Do("Resume");
        Assert.Contains("TopBar", resumed);
        Assert.DoesNotContain("PauseMenu", resumed);
        Assert.Equal(1, Time.timeScale);
        Assert.True(GameObject.Find("Player").GetComponent<RadarSystem>().enabled);
        Do("escape");
        // A second escape while paused closes the menu again.
        Assert.DoesNotContain("PauseMenu", Do("escape"));
    }

    [Theory]
    [InlineData("Menu", "mainmenu")]
    [InlineData("Restart", "gunshipbattlescene2")]
    public void MenuAndRestartLeaveThePauseWithTimeRunning(string button, string scene)
    {
        Start("gunshipbattlescene2");
        Do("escape");
        Assert.StartsWith("sound: click\n== " + scene + " ==", Do(button));
        // Leaving through Menu or Restart must undo the pause's timeScale of 0 and its audio
        // pause.
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void DestroyingTheLastTargetCompletesTheMissionPaysOutAndUnlocksTheNext()
    {
        Assert.Contains("Targetcounter \"3/3\"", Start("gunshipbattlescene1", ("cash", 1000)));
        // Each destroyed target lowers the counter by one, from 3/3 to 2/3.
        Assert.Contains("Targetcounter \"2/3\"", Do("destroy Target 1"));
        Assert.Contains("Targetcounter \"1/3\"", Do("destroy Target 2"));
        var done = Do("destroy Target 3");
        Assert.DoesNotContain("TopBar", done);
        // No destruction or ammo earnings are counted in this run, so both lines show 0 $.
        Assert.Contains("MissionCompdialog\n  PreviousCashText \"1000 $\"\n  DestructionCashText \"0 $\"\n  AmmoUsedText \"0 $\"\n", done);
        // The reward varies from run to run. It is parsed from the screen, must lie between 6000
        // and 7999, and both the shown total and the saved cash equal 1000 plus the reward.
        int reward = int.Parse(Regex.Match(done, "MissionRewardText \"(\\d+) \\$\"").Groups[1].Value);
        Assert.InRange(reward, 6000, 7999);
        Assert.Contains("TotalCashText \"" + (1000 + reward) + " $\"", done);
        Assert.Equal(1000 + reward, Saved("cash"));
        Assert.False(GameObject.Find("Player").GetComponent<RadarSystem>().enabled);
        // Once the mission is complete, GameOver no longer opens its dialog.
        Assert.DoesNotContain("GameOverDialog", Do("GameOver"));
        Do("Menu");
        // Finishing mission 1 unlocks mission 2, so only Lock3 and Lock4 remain on the select
        // screen.
        Assert.EndsWith("LoadingBar <bar>\nLock3\nLock4\n", Do("play"));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void NextLoadsTheMissionThatFinishingThisOneUnlocks(int mission)
    {
        // Finishing the latest unlocked mission raises the count by one, and next loads that
        // mission. For example, mission 2 saves 3 and loads gunshipbattlescene3.
        Start("gunshipbattlescene" + mission, ("Unlockedmissions", mission));
        foreach (var target in new[] { "Target 1", "Target 2", "Target 3" }) Do("destroy " + target);
        Assert.Equal(mission + 1, Saved("Unlockedmissions"));
        Assert.StartsWith("== gunshipbattlescene" + (mission + 1) + " ==", Do("next"));
    }

    [Fact]
    public void GameOverOpensItsDialogWithATipAndTheMissionCanNoLongerBeCompleted()
    {
        Start("gunshipbattlescene1", ("cash", 1000));
        var over = Do("GameOver");
        Assert.Contains("\nGameOverDialog\n  gameOverTip \"", over);
        Assert.DoesNotContain("gameOverTip \"\"", over);
        Assert.DoesNotContain("TopBar", over);
        // After game over, escape opens no pause menu. Destroying every target neither completes
        // the mission nor changes cash, and Unlockedmissions stays unset (-1).
        Assert.DoesNotContain("PauseMenu", Do("escape"));
        foreach (var target in new[] { "Target 1", "Target 2", "Target 3" }) Do("destroy " + target);
        Assert.DoesNotContain("MissionCompdialog", Do("wait 0.1"));
        Assert.Equal(1000, Saved("cash"));
        Assert.Equal(-1, Saved("Unlockedmissions"));
    }

    [Fact]
    public void TargetsPatrolBetweenTheirWaypointsStoppingAtEach()
    {
        Start("gunshipbattlescene1");
        var target = GameObject.Find("Target 1").transform;
        var route = GameObject.Find("Route 1").transform;
        // The waypoints are the positions of Route 1's direct children.
        var waypoints = Engine.Objects.Where(g => g.transform.parent == route).Select(g => g.transform.position).ToList();
        var stops = new HashSet<int>();
        var last = target.position;
        // Over 300 waits of 0.1 s (30 s of game time), each frame in which the target has not
        // moved counts as a stop.
        for (int frame = 0; frame < 300; frame++)
        {
            Do("wait 0.1");
            // A move of more than 0.001 counts as travel. The new position becomes the reference
            // and no stop is recorded.
            if (Vector3.Distance(target.position, last) > 0.001f)
            {
                last = target.position;
                continue;
            }
            // A stop must lie within 1 unit of some waypoint, and the index of that waypoint is
            // recorded.
            int at = waypoints.FindIndex(w => Vector3.Distance(w, target.position) < 1);
            Assert.True(at >= 0, "stopped away from its waypoints at " + target.position);
            stops.Add(at);
        }
        // At least two distinct waypoints must be reached, so the target travels between stops.
        Assert.True(stops.Count >= 2, "stopped at only one waypoint");
    }

    [Fact]
    public void CamerasFollowThePlayerAndTheFirstRemovesItselfWhenItsTargetIsGone()
    {
        var shown = Start("gunshipbattlescene1");
        // The printed positions are the cameras' starting places. The rear camera also faces back,
        // turned 180 about y.
        Assert.Contains("Main Camera at (0, 22, -12)\nRear Camera at (0, 13, 6) turned (310.6, 180, 0)\n", shown);
        // Moving Camhelper and Player by 10 on x moves both cameras by the same 10 after one
        // frame, keeping their offsets.
        GameObject.Find("Camhelper").transform.position = new Vector3(10, 22, 0);
        GameObject.Find("Player").transform.position = new Vector3(10, 20, 0);
        Assert.Contains("Main Camera at (10, 22, -12)\nRear Camera at (10, 13, 6)", Do("wait 0.1"));
        // Once Player is gone the main camera removes itself and drops out of the print.
        Assert.DoesNotContain("Main Camera", Do("destroy Player"));
    }
}
