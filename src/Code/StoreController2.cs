/*
 * Drives the hangar scene. Start shows the helicopter saved under HeliNum with its stats and
 * price, ChangeHeli switches the showcased model and sets the main button to purchase or play, and
 * BuyHeli spends cash to set an ownership flag. enter and Upgrde then save the choice to HeliNum
 * before loading the next scene. The sprite on purchse doubles as state: play means the shown
 * model is owned, Purchs means it still has to be bought. The same name strings select the
 * branches in every method, so a renamed showcase object falls into the unlisted branch.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreController2 : MonoBehaviour
{
    /// <summary>
    /// The showcase object now displayed. Its GameObject name, not which field holds it, selects
    /// every branch below.
    /// </summary>
    private GameObject CurrentHeli;
    public Text text;
    public Text DollarText;
    public Text Price;
    /// <summary>
    /// Price label prefix, taken from Price.text in Start. Every price update appends to it.
    /// </summary>
    private string tex;
    /// <summary>
    /// The scene objects shown in Start for HeliNum values 1 to 5.
    /// </summary>
    public GameObject Appache, Tiger, Cobra, Havoc, Mi17;
    public Text Life;
    public Text Speed;
    public Text MissileCpacity;
    public Button purchse;
    /// <summary>
    /// play marks an owned model and Purchs an unowned one. enter reads this sprite to choose
    /// between starting a mission and buying.
    /// </summary>
    public Sprite play, Purchs;
    public Button Upgrade;
    public GameObject PriceTag, CommingSoon;
    public AudioClip click;
    public GameObject RateUs;
    /// <summary>
    /// Static, so it survives scene loads and the rate prompt shows at most once per run of the
    /// app.
    /// </summary>
    public static bool RateShown;
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {

        // Shows the rate prompt only when the player has never rated, the
        // MissionCompleteController flag is set, and the prompt hasn't been shown this run.
        if (PlayerPrefs.GetInt("Rated", 0) == 0 && MissionCompleteController.PlayRateChk && !RateShown)
        {
            RateUs.SetActive(true);
            RateShown = true;
        }

        // HeliNum defaults to 1. Only values 1 to 5 pick a model, and each branch also captures
        // tex before appending its price.
        int HeliIndex = PlayerPrefs.GetInt("HeliNum", 1);
        if (HeliIndex == 1)
        {
            CurrentHeli = Appache;
            tex = Price.text;
            Price.text = tex + "";
            Life.text = "Life = " + PlayerPrefs.GetInt("AppcheHP", 600).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("AppcheTopSpeed", 60).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("AppcheMissleCapacity", 8).ToString();
            // The first model carries no price, so its price tag is hidden.
            PriceTag.SetActive(false);
        }
        else if (HeliIndex == 2)
        {
            CurrentHeli = Tiger;
            tex = Price.text;
            Price.text = tex + "220000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("TigerHP", 700).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("TigerTopSpeed", 65).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("TigerMissleCapacity", 8).ToString();


        }
        else if (HeliIndex == 3)
        {
            CurrentHeli = Cobra;
            tex = Price.text;
            Price.text = tex + "300000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("CobraHP", 700).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("CobraTopSpeed", 70).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("CobraMissleCapacity", 8).ToString();
        }
        else if (HeliIndex == 4)
        {
            CurrentHeli = Havoc;
            tex = Price.text;
            Price.text = tex + "400000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("HavocHP", 1000).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("HavocTopSpeed", 80).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("HavocMissleCapacity", 14).ToString();
        }
        else if (HeliIndex == 5)
        {
            CurrentHeli = Mi17;
            tex = Price.text;
            Price.text = tex + "400000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("Mi17HP", 600).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("Mi17TopSpeed", 40).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("Mi17MissleCapacity", 16).ToString();
        }
        // Start always treats the saved model as owned: the button starts as play and Upgrade is
        // shown.
        CurrentHeli.SetActive(true);
        // Unlike StoreController, cash here is shown without a $ suffix; the purchase branches
        // follow the same format.
        DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
        purchse.image.sprite = play;
        Upgrade.gameObject.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (PlayerPrefs.GetInt("sound", 1) == 1)
            {
                AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
            }
            Application.LoadLevel("mainmenu");
        }
    }
    public void back()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        Application.LoadLevel("mainmenu");
    }
    /// <summary>
    /// First resets the UI to the unowned state: Purchs sprite, Upgrade hidden, and button and
    /// price tag shown. Each named branch then fills in stats and switches back to play with
    /// Upgrade if its flag is 1. For example, picking Cobra with Cobrastat 0 shows 300000$ and the
    /// purchase sprite; with Cobrastat 1 it shows play and Upgrade.
    /// </summary>
    public void ChangeHeli(GameObject Heli)
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        CurrentHeli.SetActive(false);
        Heli.SetActive(true);
        CurrentHeli = Heli;
        DisableText();
        purchse.image.sprite = Purchs;
        Upgrade.gameObject.SetActive(false);
        purchse.gameObject.SetActive(true);
        PriceTag.SetActive(true);
        if (CurrentHeli.name == "Tiger")
        {
            CommingSoon.SetActive(false);
            Price.text = tex + "220000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("TigerHP", 700).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("TigerTopSpeed", 65).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("TigerMissleCapacity", 8).ToString();
            if (PlayerPrefs.GetInt("tigerstat", 0) == 1)
            {
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
        }
        else if (CurrentHeli.name == "Gunship")
        {
            // Gunship always counts as owned, so it has no flag check and its price tag is hidden.
            CommingSoon.SetActive(false);
            Price.text = tex + "";
            purchse.image.sprite = play;
            Upgrade.gameObject.SetActive(true);
            Life.text = "Life = " + PlayerPrefs.GetInt("AppcheHP", 600).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("AppcheTopSpeed", 60).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("AppcheMissleCapacity", 8).ToString();
            PriceTag.SetActive(false);
        }
        else if (CurrentHeli.name == "Cobra")
        {
            CommingSoon.SetActive(false);
            Price.text = tex + "300000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("CobraHP", 700).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("CobraTopSpeed", 70).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("CobraMissleCapacity", 8).ToString();
            if (PlayerPrefs.GetInt("Cobrastat", 0) == 1)
            {
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
        }
        else if (CurrentHeli.name == "havoc")
        {
            CommingSoon.SetActive(false);
            Price.text = tex + "400000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("HavocHP", 1000).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("HavocTopSpeed", 80).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("HavocMissleCapacity", 14).ToString();
            // Name matching is case-sensitive: this branch needs an object named havoc, and its
            // flag key is Havocstat.
            if (PlayerPrefs.GetInt("Havocstat", 0) == 1)
            {
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
        }
        else if (CurrentHeli.name == "mi17showcase")
        {
            CommingSoon.SetActive(false);
            Price.text = tex + "400000$";
            Life.text = "Life = " + PlayerPrefs.GetInt("Mi17HP", 600).ToString();
            Speed.text = "speed = " + PlayerPrefs.GetInt("Mi17TopSpeed", 40).ToString() + "%";
            MissileCpacity.text = "Missiles = " + PlayerPrefs.GetInt("Mi17MissleCapacity", 16).ToString();
            if (PlayerPrefs.GetInt("Mi17stat", 0) == 1)
            {
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
        }
        else if (CurrentHeli.name == "Text")
        {
            // An object named Text clears every stat and hides both buttons and the price tag,
            // leaving nothing to buy or play.
            Price.text = string.Empty;
            Life.text = string.Empty;
            Speed.text = string.Empty;
            MissileCpacity.text = string.Empty;
            Upgrade.gameObject.SetActive(false);
            purchse.gameObject.SetActive(false);
            PriceTag.SetActive(false);
        }
        else
        {
            // Any other name is shown as unavailable: stats read n/a, the buttons are hidden, and
            // CommingSoon is shown.
            Price.text = tex + "500000$+";
            Life.text = "Life = n/a";
            Speed.text = "speed = n/a";
            MissileCpacity.text = "Missiles = n/a";
            Upgrade.gameObject.SetActive(false);
            purchse.gameObject.SetActive(false);
            PriceTag.SetActive(false);
            CommingSoon.SetActive(true);
        }
    }
    /// <summary>
    /// Each named model follows the same rule. If its flag is 1, only a message shows. Otherwise
    /// cash must cover the price, which is deducted before the button switches to play. For
    /// example, buying havoc with 450000 leaves 50000 and sets Havocstat to 1. These prices are
    /// written separately from the labels in ChangeHeli, so a price change needs both.
    /// </summary>
    public void BuyHeli()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        if (CurrentHeli.name == "Gunship")
        {
            text.text = "You already have this helicopter";
            Invoke("DisableText", 3.0f);
        }
        else if (CurrentHeli.name == "Tiger")
        {
            if (PlayerPrefs.GetInt("tigerstat", 0) == 1)
            {
                text.text = "You already have this helicopter";
                Invoke("DisableText", 3.0f);
            }
            else if (PlayerPrefs.GetInt("cash", 0) >= 220000)
            {
                text.text = "You got a new helicopter";
                PlayerPrefs.SetInt("tigerstat", 1);
                Invoke("DisableText", 3.0f);
                // The cash label is read back after saving, so it shows the new balance.
                PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash", 0) - 220000));
                DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
                // Switching to the play sprite makes the next enter start a mission instead of
                // buying.
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
            else
            {
                text.text = "You dont have enough money";
                Invoke("DisableText", 3.0f);
            }
        }
        else if (CurrentHeli.name == "Cobra")
        {
            if (PlayerPrefs.GetInt("Cobrastat", 0) == 1)
            {
                text.text = "You already have this helicopter";
                Invoke("DisableText", 3.0f);
            }
            else if (PlayerPrefs.GetInt("cash", 0) >= 300000)
            {
                text.text = "You got a new helicopter";
                PlayerPrefs.SetInt("Cobrastat", 1);
                Invoke("DisableText", 3.0f);
                PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash", 0) - 300000));
                DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
            else
            {
                text.text = "You dont have enough money";
                Invoke("DisableText", 3.0f);
            }
        }
        else if (CurrentHeli.name == "havoc")
        {
            if (PlayerPrefs.GetInt("Havocstat", 0) == 1)
            {
                text.text = "You already have this helicopter";
                Invoke("DisableText", 3.0f);
            }
            else if (PlayerPrefs.GetInt("cash", 0) >= 400000)
            {
                text.text = "You got a new helicopter";
                PlayerPrefs.SetInt("Havocstat", 1);
                Invoke("DisableText", 3.0f);
                PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash", 0) - 400000));
                DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
            else
            {
                text.text = "You dont have enough money";
                Invoke("DisableText", 3.0f);
            }
        }
        else if (CurrentHeli.name == "mi17showcase")
        {
            if (PlayerPrefs.GetInt("Mi17stat", 0) == 1)
            {
                text.text = "You already have this helicopter";
                Invoke("DisableText", 3.0f);
            }
            else if (PlayerPrefs.GetInt("cash", 0) >= 400000)
            {
                text.text = "You got a new helicopter";
                PlayerPrefs.SetInt("Mi17stat", 1);
                Invoke("DisableText", 3.0f);
                PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash", 0) - 400000));
                DollarText.text = PlayerPrefs.GetInt("cash", 0).ToString();
                purchse.image.sprite = play;
                Upgrade.gameObject.SetActive(true);
            }
            else
            {
                text.text = "You dont have enough money";
                Invoke("DisableText", 3.0f);
            }
        }
        else
        {
            // Reached for any name not matched above.
            text.text = "cant get this in beginner level";
            Invoke("DisableText", 3.0f);
        }
    }
    void DisableText()
    {
        text.text = string.Empty;
    }

    /// <summary>
    /// Handles the main button. With the play sprite, it saves the shown model's number to HeliNum
    /// (Gunship 1, Tiger 2, Cobra 3, havoc 4, mi17showcase 5) and loads Missions. Otherwise it runs
    /// BuyHeli.
    /// </summary>
    public void enter()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        // Ownership is read from the sprite reference here; no PlayerPrefs flag is checked.
        if (purchse.image.sprite == play)
        {
            if (CurrentHeli.name == "Gunship")
            {
                PlayerPrefs.SetInt("HeliNum", 1);
            }
            else if (CurrentHeli.name == "Tiger")
            {
                PlayerPrefs.SetInt("HeliNum", 2);
            }
            else if (CurrentHeli.name == "Cobra")
            {
                PlayerPrefs.SetInt("HeliNum", 3);
            }
            else if (CurrentHeli.name == "havoc")
            {
                PlayerPrefs.SetInt("HeliNum", 4);
            }
            else if (CurrentHeli.name == "mi17showcase")
            {
                PlayerPrefs.SetInt("HeliNum", 5);
            }
            Application.LoadLevel("Missions");
        }
        else
        {
            BuyHeli();
        }
    }


    /// <summary>
    /// Saves the shown model's number to HeliNum just as enter does. It then records store2 in
    /// MainMenuController.PreviousScene and loads upgradescene.
    /// </summary>
    public void Upgrde()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));
        }
        if (CurrentHeli.name == "Gunship")
            PlayerPrefs.SetInt("HeliNum", 1);
        else if (CurrentHeli.name == "Tiger")
            PlayerPrefs.SetInt("HeliNum", 2);
        else if (CurrentHeli.name == "Cobra")
            PlayerPrefs.SetInt("HeliNum", 3);
        else if (CurrentHeli.name == "havoc")
            PlayerPrefs.SetInt("HeliNum", 4);
        else if (CurrentHeli.name == "mi17showcase")
            PlayerPrefs.SetInt("HeliNum", 5);

        MainMenuController.PreviousScene = "store2";
        Application.LoadLevel("upgradescene");
    }
    /// <summary>
    /// Opens the store page and sets Rated, so Start never shows the prompt again, then hides the
    /// prompt.
    /// </summary>
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gunship");
        PlayerPrefs.SetInt("Rated", 1);
        DissmisRate();
    }
    /// <summary>
    /// Hides the prompt without setting Rated, so it can appear in a later run when the other
    /// conditions hold.
    /// </summary>
    public void DissmisRate()
    {
        RateUs.SetActive(false);
    }
}
