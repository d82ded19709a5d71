/*
 * Drives the main menu through Play's Start and Do and checks the printed screen and the saved
 * PlayerPrefs. Start clears PlayerPrefs and seeds the given values before the scene loads, so the
 * menu reads them on its first frame. Each later Do runs one host command on that same scene until
 * a button loads another. Saved returns -1 for a key that was never written, and Running holds the
 * last value Host.Run or Host.Start returned.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
    [Theory]
    [InlineData("Store", "storeScene2")]
    [InlineData("play", "Missions")]
    [InlineData("Upgrade", "upgradescene")]
    public void ButtonsRecordTheShownHelicopterAndLoadTheirScreen(string button, string scene)
    {
        // Saved cash reaches the dollars text. An owned Tiger gives Next something to show before
        // the button is pressed.
        Assert.Contains("dollars \"5000\"", Start("mainmenu", ("cash", 5000), ("tigerstat", 1)));
        Do("Next");
        // Output starts with the click sound and then the new scene's header, because Host prints
        // only after the extra frame it runs when a scene loads.
        Assert.StartsWith("sound: click\n== " + scene + " ==", Do(button));
        // HeliNum 2 is the number the store shows as Tiger (see StoreTests), so each button saves
        // the helicopter that Next brought up.
        Assert.Equal(2, Saved("HeliNum"));
    }

    [Fact]
    public void PreviousAndNextShowAndCycleThroughTheOwnedHelicopters()
    {
        // With no extra helicopter saved, nextButton is absent, because Print skips inactive
        // objects.
        Assert.DoesNotContain("nextButton", Start("mainmenu"));
        var menu = Start("mainmenu", ("tigerstat", 1), ("Cobrastat", 1));
        // The two-space indent shows both buttons printed as children of one root object.
        Assert.Contains("  PreviousButton\n  nextButton\n", menu);
        // Next walks Tiger, Cobra and Gunship and wraps, and Previous steps back, so the cycle
        // covers only owned helicopters.
        Assert.Contains("\nTiger\n", Do("Next"));
        Assert.Contains("\nCobra\n", Do("Next"));
        Assert.Contains("\nGunship\n", Do("Next"));
        Assert.Contains("\nCobra\n", Do("Previous"));
    }

    [Fact]
    public void CashAndABoughtHelicopterStayAfterAReturnToTheMainMenu()
    {
        // Buying the Tiger for 220000 out of 250000 leaves 30000, which the menu shows after back.
        // The browse buttons are now active.
        Start("storeScene2", ("cash", 250000));
        Do("ChangeHeli Tiger");
        Do("enter");
        var menu = Do("back");
        Assert.Contains("dollars \"30000\"", menu);
        Assert.Contains("  PreviousButton\n  nextButton\n", menu);
    }

    [Fact]
    public void ProgressIsSavedInTheFileAndSurvivesARestart()
    {
        // A real prefs file takes the place of the in-memory prefs, so the second Host.Start reads
        // what the first run wrote.
        string file = Path.GetTempFileName();
        try
        {
            File.WriteAllText(file, "cash=250000\n");
            // Host.Start is called directly, not through Play.Start, so PlayerPrefs are not
            // cleared and the file's values are loaded.
            Output(() => Host.Start("storeScene2", file));
            Do("ChangeHeli Tiger");
            Do("enter");
            // The purchase is already in the file before any restart.
            Assert.Contains("tigerstat=1", File.ReadAllText(file));
            var menu = Output(() => Host.Start("mainmenu", file));
            Assert.Contains("dollars \"30000\"", menu);
            Assert.Contains("nextButton", menu);
        }
        finally
        {
            // Restarting with a null file returns later tests to in-memory prefs before the file
            // is deleted.
            Output(() => Host.Start("mainmenu", null));
            File.Delete(file);
        }
    }

    [Fact]
    public void SoundOffStopsTheMenusAudioAndSavesItAndOnStartsItAgain()
    {
        Start("mainmenu");
        Do("settings");
        // Turning sound off swaps the button sprite to S_off and saves sound as 0.
        Assert.Contains("soundButton <S_off>", Do("sound"));
        Assert.Equal(0, Saved("sound"));
        // Audio stops both on scene objects and on the main camera.
        Assert.False(GameObject.Find("FighterAI").audio.isPlaying);
        Assert.False(Camera.main.audio.isPlaying);
        // With sound off, button presses no longer print the click line.
        Assert.DoesNotContain("sound: click", Do("more"));
        Assert.Contains("soundButton <S_on>", Do("sound"));
        Assert.Equal(1, Saved("sound"));
        // Turning sound back on restarts audio on the scene's objects and saves 1.
        Assert.True(GameObject.Find("Mi24").audio.isPlaying);
        Assert.True(GameObject.Find("Gunship").audio.isPlaying);
    }

    [Fact]
    public void SavedSettingsShowAtStartAndCalibrationSwitches()
    {
        // Saved settings apply at load: both sprites start at S_off and the listener volume is
        // already 0 before any press.
        Start("mainmenu", ("sound", 0), ("manualcalib", 1));
        var settings = Do("settings");
        Assert.Contains("  soundButton <S_off>\n  calliberationButton <S_off>\n", settings);
        Assert.False(GameObject.Find("FighterAI").audio.isPlaying);
        Assert.Equal(0, AudioListener.volume);
        // The sprite and the saved value run opposite: from manual (1), a press shows S_on and
        // saves 0, and the next press shows S_off and saves 1.
        Assert.Contains("calliberationButton <S_on>", Do("Calliberation"));
        Assert.Equal(0, Saved("manualcalib"));
        Assert.Contains("calliberationButton <S_off>", Do("Calliberation"));
        Assert.Equal(1, Saved("manualcalib"));
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWhichDismissesOrQuits()
    {
        Start("mainmenu");
        // Escape on the menu shows the quit dialog in place of the Menu panel.
        var dialog = Do("escape");
        Assert.Contains("\nquitdialog\n", dialog);
        Assert.DoesNotContain("\nMenu\n", dialog);
        // The dismiss button hides the dialog and brings the Menu panel back.
        var menu = Do("Dissmissquit");
        Assert.DoesNotContain("quitdialog", menu);
        Assert.Contains("\nMenu\n", menu);
        Do("settings");
        // From the settings panel, escape opens no quit dialog.
        Assert.DoesNotContain("quitdialog", Do("escape"));
        Assert.True(Running);
        // QuitApp ends the game, so Host.Run returns false and Running turns false.
        Do("QuitApp");
        Assert.False(Running);
    }

    [Theory]
    [InlineData("more", "https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en")]
    [InlineData("share", "http://www.facebook.com/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.gunship")]
    [InlineData("Rate", "https://play.google.com/store/apps/details?id=com.example.gunship")]
    public void LinksOpenTheirAddresses(string button, string address)
    {
        Start("mainmenu");
        // The host prints each opened address on its own line, ahead of the screen.
        Assert.Contains("open: " + address + "\n", Do(button));
    }
}
