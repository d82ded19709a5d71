/*
 * Runs the in-mission pause, game-over and mission-complete flow. It freezes or resumes time,
 * audio, the player's RadarSystem and the pause UI. It tries each kind of Unity ad once while this
 * component exists, and it settles the cash payout when a mission ends. The static flags paused,
 * Gameover and MissionComplete can be read by other code and are reset in Start, so each scene
 * load begins unpaused. Once Gameover or MissionComplete is set, pause no longer freezes the game
 * and unpause does nothing, so the end dialogs stay up until a button loads a scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance. It is true while the pause menu or either
    /// end dialog is up.
    /// </summary>
    public static bool paused;
    /// <summary>
    /// Set by GameOver. While it is true, pause, unpause and any further GameOver calls skip their
    /// main work.
    /// </summary>
    public static bool Gameover;
    public static bool MissionComplete;
    public GameObject TopBar, PauseMenu, GameOverDialog, MissionCompdialog;
    public AudioClip click;
    public Text PauseTip, gameOverTip;
    public string[] Tips;

    public Text PreviousCashText, DestructionCashText, AmmoUsedText, MissionRewardText, TotalCashText;
    /// <summary>
    /// PreviousCash is the saved cash snapshot taken in Awake. Missioncomplete uses it as the
    /// baseline for the payout breakdown.
    /// </summary>
    public int PreviousCash, DestructionCash, AmmoUsedCash, MissionRewardCash, TotalCash;
    private BannerView banner;
    /// <summary>
    /// One-shot ad flags. Each is cleared after its first attempt, whether or not an ad was ready,
    /// so each kind of ad is tried at most once per component.
    /// </summary>
    private bool levelClearAD, gamePausedAD, gameOverAD;
    void Awake()
    {

        // Read in Awake so the snapshot is taken before gameplay adds to the saved cash.
        // DestructionCash is measured against this value.
        PreviousCash = PlayerPrefs.GetInt("cash", 0);
        if (PlayerPrefs.GetInt("sound", 1) == 0)
        {

            // A sound setting of 0 mutes everything through the global listener volume. The
            // default of 1 means sound is on.
            AudioListener.volume = 0;
        }
    }
    private void RequestInterstitial()
    {
    }
    private void RequestBanner()
    {
    }
    // Use this for initialization
    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        levelClearAD = true;
        gamePausedAD = true;
        gameOverAD = true;
        // Static flags outlive scene loads, so they are cleared here. If Gameover stayed true
        // after a restart, pause and unpause would do nothing.
        paused = false;
        Gameover = false;
        MissionComplete = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles the pause state. After game over or mission complete, paused is
            // already true, so Escape calls unpause, which does nothing in that state.
            if (paused)
            {
                unpause();
            }
            else if (!paused)
            {
                pause();
                if (gamePausedAD)
                {
                    if (Advertisement.isReady())
                    {
                        Advertisement.Show();
                    }
                    gamePausedAD = false;
                }
            }
        }
        if (PlayerPrefs.GetInt("HideBanner") == 1 && banner != null)
            banner.Destroy();

    }

    /// <summary>
    /// Freezes gameplay by setting Time.timeScale to 0 and pausing the audio listener, disables the
    /// player's RadarSystem, and swaps the top bar for the pause menu with a random tip. The click
    /// sound and the one-time ad still run when an end dialog is showing; only the freeze is
    /// skipped.
    /// </summary>
    public void pause()
    {
        if (gamePausedAD)
        {
            if (Advertisement.isReady())
            {
                Advertisement.Show();
            }
            gamePausedAD = false;
        }
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        if (!Gameover && !MissionComplete)
        {
            Time.timeScale = 0;
            paused = true;
            // Needs an object tagged Player that carries a RadarSystem. If none is found, this
            // line throws.
            GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = false;
            AudioListener.pause = true;

            PauseMenu.SetActive(true);
            TopBar.SetActive(false);
            // The int overload of Random.Range excludes the max, so the index runs from 0 to
            // Tips.Length - 1. Tips must hold at least one entry.
            PauseTip.text = Tips[Random.Range(0, Tips.Length)];

        }

    }

    /// <summary>
    /// Reverses pause: time scale goes back to 1, radar and audio come back on, and the pause menu
    /// is hidden. It does nothing once the game is over or the mission is complete, which keeps the
    /// end dialogs on screen.
    /// </summary>
    public void unpause()
    {
        if (!Gameover && !MissionComplete)
        {
            Time.timeScale = 1;
            GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = true;
            AudioListener.pause = false;
            paused = false;
            PauseMenu.SetActive(false);
            TopBar.SetActive(true);
        }
    }

    public void Resume()
    {

        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        unpause();
    }

    public void Menu()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        // Time.timeScale is global and persists across scene loads, so unpausing first keeps the
        // menu from loading frozen.
        unpause();
        Application.LoadLevel("mainmenu");
    }

    public void Restart()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        unpause();
		Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Advances through a fixed chain from scene 1 to scene 4. In any other scene, including the
    /// fourth, nothing loads.
    /// </summary>
    public void next()
    {

        if (Application.loadedLevelName == "gunshipbattlescene1")
        {
            if (banner != null)
                banner.Destroy();
            Application.LoadLevel("gunshipbattlescene2");
        }
        else if (Application.loadedLevelName == "gunshipbattlescene2")
        {
            Application.LoadLevel("gunshipbattlescene3");
        }
        else if (Application.loadedLevelName == "gunshipbattlescene3")
        {
            Application.LoadLevel("gunshipbattlescene4");
        }
    }
    /// <summary>
    /// Shows the game-over dialog once. The guard turns repeat calls, and calls after mission
    /// complete, into no-ops. It sets paused to true but leaves Time.timeScale unchanged.
    /// </summary>
    public void GameOver()
    {
        if (!Gameover && !MissionComplete)
        {
            TopBar.SetActive(false);
            GameOverDialog.SetActive(true);
            Gameover = true;
            if (gameOverAD)
            {
                if (Advertisement.isReady())
                {
                    Advertisement.Show();
                }
                gameOverAD = false;
            }
            gameOverTip.text = Tips[Random.Range(0, Tips.Length)];
            paused = true;
        }

    }
    /// <summary>
    /// Pays out the mission: Total = PreviousCash + DestructionCash - AmmoUsedCash + reward. For
    /// example, previous 1000 and saved cash now 4000 give destruction 3000; with ammo 500 and
    /// reward 7000, the total is 1000 + 3000 - 500 + 7000 = 10500.
    /// </summary>
    public void Missioncomplete()
    {
        TopBar.SetActive(false);
        MissionCompdialog.SetActive(true);
        MissionComplete = true;
        if (levelClearAD)
        {
            if (Advertisement.isReady())
            {
                Advertisement.Show();
            }
            levelClearAD = false;

        }
        PreviousCashText.text = PreviousCash.ToString() + " $";

        // Destruction earnings are whatever the saved cash grew by since Awake.
        DestructionCash = PlayerPrefs.GetInt("cash", 0) - PreviousCash;
        DestructionCashText.text = DestructionCash.ToString() + " $";

        AmmoUsedCash = GameObject.FindGameObjectWithTag("Player").GetComponent<AmmoUsedCost>().AmmoUsedPrice;
        AmmoUsedText.text = AmmoUsedCash.ToString() + " $";

        // The int overload gives a reward from 6000 to 7999, because the max is excluded.
        MissionRewardCash = Random.Range(6000, 8000);
        MissionRewardText.text = MissionRewardCash.ToString() + " $";

        // PreviousCash + DestructionCash equals the saved cash right now, so this adds the reward
        // to it and subtracts the ammo cost.
        TotalCash = (PreviousCash + DestructionCash) - AmmoUsedCash + MissionRewardCash;
        // A negative total is saved as 0, while the label below still shows the unclamped
        // TotalCash.
        if (TotalCash <= 0)
            PlayerPrefs.SetInt("cash", 0);
        else
            PlayerPrefs.SetInt("cash", TotalCash);

        TotalCashText.text = TotalCash.ToString() + " $";


        paused = true;
    }
}
