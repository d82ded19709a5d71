/*
 * Runs an upgrade screen for one helicopter, chosen by the saved HeliNum preference. Awake
 * activates that helicopter's model and shows its current speed, health and missile levels, along
 * with the price of each next level, all read from PlayerPrefs. The three public upgrade methods
 * each raise one stat of the shown helicopter by one level when the player has enough cash. They
 * write the new stat value, the new level and the reduced cash back to PlayerPrefs, using
 * transaction for the cash. PlayerPrefs is the only state shared between these methods: cash,
 * levels and stat values all live there, and FixedUpdate keeps redrawing the cash. Escape and back
 * leave for the scene named by MainMenuController.PreviousScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every stat has four levels, 0 to 3, stored per helicopter under keys such as
/// "Tigerspeedupgrade". Level 0 costs 5000 to leave, level 1 costs 7000, level 2 costs 10000, and
/// level 3 is final and shows "n/a". The level keys and the stat keys are spelled differently from
/// each other ("Appachespeedupgrade" next to "AppcheTopSpeed", "misile" next to "Missle"). The
/// exact strings are the keys, so changing any spelling reads or writes a different PlayerPrefs
/// entry.
/// </summary>
public class upgradecontroller : MonoBehaviour {
    /// <summary>
    /// Level indicator sprites for levels 1, 2 and 3. Level 0 never assigns a sprite, so at level 0
    /// each stat Image keeps whatever sprite the scene gave it.
    /// </summary>
    public Sprite onepoint;
    public Sprite twopoint;
    public Sprite threepoint;
    /// <summary>
    /// Set only in Awake, to one of the five model objects. The upgrade methods branch on this
    /// object's name, not on HeliNum, so each model's GameObject name must equal one of the strings
    /// they compare against ("Gunship", "Tiger", "Cobra", "havoc", "mi17showcase"). If HeliNum is
    /// outside 1 to 5, this stays unassigned.
    /// </summary>
    GameObject CurrentHeli;
    /// <summary>
    /// Stat level displays. Each one is switched between onepoint, twopoint and threepoint as its
    /// level changes.
    /// </summary>
    public Image Speed,health,Missilecapacity;


    /// <summary>
    /// Info shows short messages that dismiss clears after 3 seconds. Each dollar text shows the
    /// price of the next level for its stat, or "n/a" once the stat reaches level 3.
    /// </summary>
    public Text Info, speeddollarText, healthdollarText, missiledollarText;
    
    /// <summary>
    /// Scene models for the selectable helicopters, matched to HeliNum values 1 to 5 in this order.
    /// Awake only activates the chosen one and never deactivates the others.
    /// </summary>
    public GameObject Appache, Tiger, Cobra, Havoc, Mi17;
    //HUD
    public Text dollars;
    //Button Click Sound
    public AudioClip click;

    /// <summary>
    /// Builds the initial screen from saved data alone. It reads only the three level keys of the
    /// chosen helicopter, not its stat values, and maps each level to a sprite and a next price.
    /// Example: "Cobrahealthupgrade" = 2 sets health to twopoint and healthdollarText to "10000$",
    /// the price of going from 2 to 3.
    /// </summary>
    void Awake()
    {
        // Defaults to 1, so a fresh install with no saved choice shows the first model.
        int value = PlayerPrefs.GetInt("HeliNum", 1);
        // HeliNum values 1 to 5 choose a model. Any other value matches no branch, leaving
        // CurrentHeli unassigned and no model activated.
        if(value==1)
        {
        
            CurrentHeli = Appache;
            // Activation happens before the level lookups, so the model appears even if a level
            // value is outside 0 to 3.
            CurrentHeli.SetActive(true);
            // Each stat follows the same four-way mapping. Levels 1 to 3 set a sprite and price,
            // and anything else (0, a missing key, or an unexpected number) falls to the else
            // branch and shows the level-0 price of 5000$.
            if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 1)
            {
                Speed.sprite = onepoint;
               speeddollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 2)
            {
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 3)
            {
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";
            }
            else
                speeddollarText.text = "5000$";


            // The health level is read from its own key, independent of speed, so the three stats
            // can sit at different levels.
            if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 1)
            {
                health.sprite = onepoint;
                healthdollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 2)
            {
                health.sprite = twopoint;
                healthdollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 3)
            {
                health.sprite = threepoint;
                healthdollarText.text = "n/a";

            }
            else
                healthdollarText.text = "5000$";

            // Missile capacity uses the "misile" spelling in its level key, the same spelling the
            // MissileUpgrade method writes.
            if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 1)
            {
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 2)
            {
                Missilecapacity.sprite = twopoint;
               missiledollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 3)
            {
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";


            }
            else

                missiledollarText.text = "5000$";
        
        
        }
//Tiger Helicopter
        else if (value == 2)
        {
            // Same mapping as the first model, using "Tiger"-prefixed keys.
            CurrentHeli = Tiger;
            CurrentHeli.SetActive(true);
            if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 1)
            {
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 2)
            {
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 3)
            {
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else
                speeddollarText.text = "5000$";


            if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 1)
            {
                health.sprite = onepoint;
                healthdollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 2)
            {
                health.sprite = twopoint;
                healthdollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 3)
            {
                health.sprite = threepoint;
                healthdollarText.text = "n/a";

            }
            else
                healthdollarText.text = "5000$";

            if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 1)
            {
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 2)
            {
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 3)
            {
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";


            }
            else

                missiledollarText.text = "5000$";
        }
//Cobra Helicopter
        else if (value == 3)
        {
            // Same mapping again, using "Cobra"-prefixed level keys.
            CurrentHeli = Cobra;
            CurrentHeli.SetActive(true);
            if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 1)
            {
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 2)
            {
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 3)
            {
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else
                speeddollarText.text = "5000$";


            if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 1)
            {
                health.sprite = onepoint;
                healthdollarText.text = "7000$";


            }
            else if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 2)
            {
                health.sprite = twopoint;
                healthdollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 3)
            {
                health.sprite = threepoint;
                healthdollarText.text = "n/a";

            }
            else
                healthdollarText.text = "5000$";

            if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 1)
            {
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 2)
            {
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 3)
            {
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";


            }
            else

                missiledollarText.text = "5000$";
        
        
        }
       
//havoc
        else if (value == 4)
        {
            // Same mapping, using "Havoc"-prefixed level keys. Prices match the other models, even
            // though the stat values bought later differ.
            CurrentHeli = Havoc;
            CurrentHeli.SetActive(true);
            if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 1)
            {
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 2)
            {
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 3)
            {
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";


            }
            else
                speeddollarText.text = "5000$";


            if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 1)
            {
                health.sprite = onepoint;
                healthdollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 2)
            {
                health.sprite = twopoint;
                healthdollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 3)
            {
                health.sprite = threepoint;
                healthdollarText.text = "n/a";

            }
            else
                healthdollarText.text = "5000$";

            if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 1)
            {
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Havocmisileupgrade", 0)  == 2)
            {
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 3)
            {
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";


            }
            else

                missiledollarText.text = "5000$";
        
        
        }
        //Mi17
        else if (value == 5)
        {
            // Same mapping, using "Mi17"-prefixed level keys.
            CurrentHeli = Mi17;
            CurrentHeli.SetActive(true);
            if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 1)
            {
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 2)
            {
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 3)
            {
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else
                speeddollarText.text = "5000$";


            if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 1)
            {
                health.sprite = onepoint;
                healthdollarText.text = "7000$";


            }
            else if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 2)
            {
                health.sprite = twopoint;
                healthdollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 3)
            {
                health.sprite = threepoint;
                healthdollarText.text = "n/a";

            }
            else
                healthdollarText.text = "5000$";

            if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 1)
            {
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 2)
            {
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";


            }
            else if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 3)
            {
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";


            }
            else

                missiledollarText.text = "5000$";


        
        
        }
    }
    /// <summary>
    /// Keyboard path off this screen. On Android, the Escape key code also reports the hardware
    /// back button, so this mirrors the back() button method.
    /// </summary>
    void Update() {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The "sound" setting defaults to 1 (on). Any other stored value silences the click.
            if (PlayerPrefs.GetInt("sound", 1) == 1)
            {
                // PlayClipAtPoint creates a temporary audio source at the world origin. That lets
                // the click keep playing while the scene is being replaced.
                AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));

            }
            // PreviousScene is a static field on another controller, so it must be set before this
            // screen opens. A value other than "MainMenu" or "store2" loads no scene, and the key
            // press does nothing beyond the click.
            if (MainMenuController.PreviousScene == "MainMenu")
                Application.LoadLevel("mainmenu");
            else if (MainMenuController.PreviousScene == "store2")
                Application.LoadLevel("storeScene2");

       }
    }


    /// <summary>
    /// Redraws the cash on every physics step straight from PlayerPrefs. The label therefore
    /// catches up after a purchase without the upgrade methods touching it, and a missing "cash"
    /// key shows 0.
    /// </summary>
    void FixedUpdate()
    {
        dollars.text =PlayerPrefs.GetInt("cash",0).ToString();
    }

   /// <summary>
   /// Public counterpart of the Escape handling in Update, with the same sound check and the same
   /// two scene mappings.
   /// </summary>
   public void back()
    {
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));

        }
        if (MainMenuController.PreviousScene == "MainMenu")
            Application.LoadLevel("mainmenu");
        else if (MainMenuController.PreviousScene == "store2")
            Application.LoadLevel("storeScene2");
       

    }
   /// <summary>
   /// Buys the next speed level for the shown helicopter. Each branch checks the current level
   /// together with the cash for that level's price, so only one step can happen per press. Example
   /// with Tiger and 12000 cash at level 0: the first press sets TigerTopSpeed 75, level 1 and cash
   /// 7000. The second press has 7000 &gt;= 7000, so it sets 78, level 2 and cash 0. The third
   /// press matches no purchase branch and shows the not-enough-cash message.
   /// </summary>
   public void speedUgrade()
   {
       // The click plays before any check, so it sounds even when the purchase is refused.
       if (PlayerPrefs.GetInt("sound", 1) == 1)
       {
           AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));

       }
        // The branch is chosen by the active model's GameObject name. "Gunship" here pairs with
        // the Appache/Appche keys.
        if(CurrentHeli.name=="Gunship")
        {
            // The level test comes first, so at level 3 all three purchase branches fail and
            // control reaches the "Fully Upgraded" branch. A stored level outside 0 to 3 fails
            // every branch and shows the cash message.
            if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000 )
            {
                // Top speeds for this model run 75, 78, 80 across levels 1 to 3. The stat is
                // written before the cash is deducted, and all three writes go to PlayerPrefs in
                // the same call.
                PlayerPrefs.SetInt("AppcheTopSpeed", 75);
                PlayerPrefs.SetInt("Appachespeedupgrade", 1);
                // The price was checked against cash in the condition above, so this subtraction
                // cannot take cash below zero.
                transaction(5000);
                Speed.sprite = onepoint;
                // The price text now shows the cost of the next level, not the one just paid.
                speeddollarText.text = "7000$";
                
            }
            else if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("AppcheTopSpeed", 78);
                PlayerPrefs.SetInt("Appachespeedupgrade", 2);
                transaction(7000);
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";
                
            }
            else if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("AppcheTopSpeed", 80);
                PlayerPrefs.SetInt("Appachespeedupgrade", 3);
                transaction(10000);
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";
                
            }
            else if (PlayerPrefs.GetInt("Appachespeedupgrade", 0) == 3)
            {
                // Reached only when the level is 3. No cash is taken and nothing is written.
                Info.text = "Fully Upgraded";
                // dismiss is scheduled by its string name, so renaming that method silently stops
                // the message from clearing. Repeated presses schedule several clears, and the
                // first one to fire blanks the text early for any later message.
                Invoke("dismiss", 3);
               
            }
            else
            {
                // Reached when the level is 0, 1 or 2 but cash is below that level's price, or
                // when the level holds an unexpected number.
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "Tiger")
        {
            // Tiger uses the same prices and the same top speeds, 75, 78 and 80.
            if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                PlayerPrefs.SetInt("TigerTopSpeed", 75);
                PlayerPrefs.SetInt("Tigerspeedupgrade", 1);
                transaction(5000);
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("TigerTopSpeed", 78);
                PlayerPrefs.SetInt("Tigerspeedupgrade", 2);
                transaction(7000);
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("TigerTopSpeed", 80);
                PlayerPrefs.SetInt("Tigerspeedupgrade", 3);
                transaction(10000);
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else if (PlayerPrefs.GetInt("Tigerspeedupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "Cobra")
        {
            // Cobra also uses 75, 78 and 80.
            if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                PlayerPrefs.SetInt("CobraTopSpeed", 75);
                PlayerPrefs.SetInt("Cobraspeedupgrade", 1);
                transaction(5000);
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("CobraTopSpeed", 78);
                PlayerPrefs.SetInt("Cobraspeedupgrade", 2);
                transaction(7000);
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("CobraTopSpeed", 80);
                PlayerPrefs.SetInt("Cobraspeedupgrade", 3);
                transaction(10000);
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
                else if (PlayerPrefs.GetInt("Cobraspeedupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "havoc")
        {
            // The "havoc" name is lower case, so the comparison is case-sensitive against the
            // GameObject's name.
            if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Havoc top speeds are higher, at 87, 93 and 98, for the same 5000, 7000 and 10000
                // prices.
                PlayerPrefs.SetInt("HavocTopSpeed", 87);
                PlayerPrefs.SetInt("Havocspeedupgrade", 1);
                transaction(5000);
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("HavocTopSpeed", 93);
                PlayerPrefs.SetInt("Havocspeedupgrade", 2);
                transaction(7000);
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("HavocTopSpeed", 98);
                PlayerPrefs.SetInt("Havocspeedupgrade", 3);
                transaction(10000);
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else if (PlayerPrefs.GetInt("Havocspeedupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "mi17showcase")
        {
            // The Mi17 model is identified by the name "mi17showcase", while its keys use the
            // "Mi17" prefix.
            if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Mi17 top speeds are lower, at 60, 65 and 68.
                PlayerPrefs.SetInt("Mi17TopSpeed", 60);
                PlayerPrefs.SetInt("Mi17speedupgrade", 1);
                transaction(5000);
                Speed.sprite = onepoint;
                speeddollarText.text = "7000$";

            }
            else if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("Mi17TopSpeed", 65);
                PlayerPrefs.SetInt("Mi17speedupgrade", 2);
                transaction(7000);
                Speed.sprite = twopoint;
                speeddollarText.text = "10000$";

            }
            else if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("Mi17TopSpeed", 68);
                PlayerPrefs.SetInt("Mi17speedupgrade", 3);
                transaction(10000);
                Speed.sprite = threepoint;
                speeddollarText.text = "n/a";

            }
            else if (PlayerPrefs.GetInt("Mi17speedupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else
        {
            // Reached when the active model's name matches none of the five strings. No preference
            // is changed, but the player sees the cash message.
            Info.text = "You don't have enough cash";
            Invoke("dismiss", 3);

        }
    }
   /// <summary>
   /// Buys the next health level, using the same level-then-cash checks, the same prices and the
   /// same messages as speedUgrade. Only the keys change, to "...healthupgrade" and "...HP", and
   /// the sprite and price updates go to health and healthdollarText.
   /// </summary>
   public void healthUpgrade()
   {
       if (PlayerPrefs.GetInt("sound", 1) == 1)
       {
           AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));

       }
       // Branch order and names match speedUgrade, so the same model name picks the same key
       // prefix here.
       if (CurrentHeli.name == "Gunship")
       {

           if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
           {
               // Hit points for Gunship, Tiger and Cobra run 750, 780, 800. Example: at level 1
               // with 9000 cash, a press writes AppcheHP 780, level 2 and cash 2000, and the price
               // becomes "10000$".
               PlayerPrefs.SetInt("AppcheHP", 750);
               PlayerPrefs.SetInt("Appachehealthupgrade", 1);
               transaction(5000);
               health.sprite = onepoint;
               healthdollarText.text = "7000$";
           }
           else if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
           {
               PlayerPrefs.SetInt("AppcheHP", 780);
               PlayerPrefs.SetInt("Appachehealthupgrade", 2);
               transaction(7000);
               health.sprite = twopoint;
               healthdollarText.text = "10000$";
           }
           else if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
           {
               PlayerPrefs.SetInt("AppcheHP", 800);
               PlayerPrefs.SetInt("Appachehealthupgrade", 3);
               transaction(10000);
               health.sprite = threepoint;
               healthdollarText.text = "n/a";
           }
           else if (PlayerPrefs.GetInt("Appachehealthupgrade", 0) == 3)
           {
               Info.text = "Fully Upgraded";
               Invoke("dismiss", 3);
           }
           else
           {
               Info.text = "You don't have enough cash";
               Invoke("dismiss", 3);

           }
       }
        else if (CurrentHeli.name == "Tiger")
       {
           if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
           {
               PlayerPrefs.SetInt("TigerHP", 750);
               PlayerPrefs.SetInt("Tigerhealthupgrade", 1);
               transaction(5000);
               health.sprite = onepoint;
               healthdollarText.text = "7000$";
           }
           else if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
           {
               PlayerPrefs.SetInt("TigerHP", 780);
               PlayerPrefs.SetInt("Tigerhealthupgrade", 2);
               transaction(7000);
               health.sprite = twopoint;
               healthdollarText.text = "10000$";
           }
           else if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
           {
               PlayerPrefs.SetInt("TigerHP", 800);
               PlayerPrefs.SetInt("Tigerhealthupgrade", 3);
               transaction(10000);
               health.sprite = threepoint;
               healthdollarText.text = "n/a";
           }
           else if (PlayerPrefs.GetInt("Tigerhealthupgrade", 0) == 3)
           {
               Info.text = "Fully Upgraded";
               Invoke("dismiss", 3);
           }
           else
           {
               Info.text = "You don't have enough cash";
               Invoke("dismiss", 3);

           }
        }
        else if (CurrentHeli.name == "Cobra")
       {
           if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
           {
               PlayerPrefs.SetInt("CobraHP", 750);
               PlayerPrefs.SetInt("Cobrahealthupgrade", 1);
               transaction(5000);
               health.sprite = onepoint;
               healthdollarText.text = "7000$";
           }
           else if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
           {
               PlayerPrefs.SetInt("CobraHP", 780);
               PlayerPrefs.SetInt("Cobrahealthupgrade", 2);
               transaction(7000);
               health.sprite = twopoint;
               healthdollarText.text = "10000$";
           }
           else if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
           {
               PlayerPrefs.SetInt("CobraHP", 800);
               PlayerPrefs.SetInt("Cobrahealthupgrade", 3);
               transaction(10000);
               health.sprite = threepoint;
               healthdollarText.text = "n/a";
           }
           else if (PlayerPrefs.GetInt("Cobrahealthupgrade", 0) == 3)
           {
               Info.text = "Fully Upgraded";
               Invoke("dismiss", 3);
           }
           else
           {
               Info.text = "You don't have enough cash";
               Invoke("dismiss", 3);
               // Writes the current CobraHP value to the Unity console. It has no effect on the
               // upgrade.
               print("here"+PlayerPrefs.GetInt("CobraHP"));
           }
        }
        else if (CurrentHeli.name == "havoc")
       {
           if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
           {
               // Havoc hit points run 1100, 1150, 1200.
               PlayerPrefs.SetInt("HavocHP", 1100);
               PlayerPrefs.SetInt("Havochealthupgrade", 1);
               transaction(5000);
               health.sprite = onepoint;
               healthdollarText.text = "7000$";
           }
           else if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
           {
               PlayerPrefs.SetInt("HavocHP", 1150);
               PlayerPrefs.SetInt("Havochealthupgrade", 2);
               transaction(7000);
               health.sprite = twopoint;
               healthdollarText.text = "10000$";
           }
           else if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
           {
               PlayerPrefs.SetInt("HavocHP", 1200);
               PlayerPrefs.SetInt("Havochealthupgrade", 3);
               transaction(10000);
               health.sprite = threepoint;
               healthdollarText.text = "n/a";
           }
           else if (PlayerPrefs.GetInt("Havochealthupgrade", 0) == 3)
           {
               Info.text = "Fully Upgraded";
               Invoke("dismiss", 3);
           }
           else
           {
               Info.text = "You don't have enough cash";
               Invoke("dismiss", 3);
               print("here" + PlayerPrefs.GetInt("CobraHP"));
           }
        }
        else if (CurrentHeli.name == "mi17showcase")
        {
            if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Mi17 hit points run 700, 800, 850. The steps are uneven: +100, then +50.
                PlayerPrefs.SetInt("Mi17HP", 700);
                PlayerPrefs.SetInt("Mi17healthupgrade", 1);
                transaction(5000);
                health.sprite = onepoint;
                healthdollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("Mi17HP", 800);
                PlayerPrefs.SetInt("Mi17healthupgrade", 2);
                transaction(7000);
                health.sprite = twopoint;
                healthdollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("Mi17HP", 850);
                PlayerPrefs.SetInt("Mi17healthupgrade", 3);
                transaction(10000);
                health.sprite = threepoint;
                healthdollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Mi17healthupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);
                print("here" + PlayerPrefs.GetInt("CobraHP"));
            }
        }
        else
        {
            // Same fallback as in speedUgrade when no model name matches.
            Info.text = "You don't have enough cash";
            Invoke("dismiss", 3);

        }
    }
    /// <summary>
    /// Buys the next missile capacity level. It follows the structure and prices of the other two
    /// upgrade methods, writing "...misileupgrade" levels and "...MissleCapacity" values, and
    /// updating Missilecapacity and missiledollarText.
    /// </summary>
    public void MissileUpgrade()
    {
        
        if (PlayerPrefs.GetInt("sound", 1) == 1)
        {
            AudioSource.PlayClipAtPoint(click, new Vector3(0, 0, 0));

        }
        // The same five model names select the same key prefixes as in the other upgrade methods.
        if (CurrentHeli.name == "Gunship")
        {
            if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Capacities for Gunship, Tiger and Cobra run 12, 14, 16.
                PlayerPrefs.SetInt("AppcheMissleCapacity", 12);
                PlayerPrefs.SetInt("Appachemisileupgrade", 1);
                transaction(5000);
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("AppcheMissleCapacity", 14);
                PlayerPrefs.SetInt("Appachemisileupgrade", 2);
                transaction(7000);
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 2  && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("AppcheMissleCapacity", 16);
                PlayerPrefs.SetInt("Appachemisileupgrade", 3);
                transaction(10000);
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Appachemisileupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "Tiger")
        {
            if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                PlayerPrefs.SetInt("TigerMissleCapacity", 12);
                PlayerPrefs.SetInt("Tigermisileupgrade", 1);
                transaction(5000);
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("TigerMissleCapacity", 14);
                PlayerPrefs.SetInt("Tigermisileupgrade", 2);
                transaction(7000);
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("TigerMissleCapacity", 16);
                PlayerPrefs.SetInt("Tigermisileupgrade", 3);
                transaction(10000);
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Tigermisileupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "Cobra")
        {
            if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                PlayerPrefs.SetInt("CobraMissleCapacity", 12);
                PlayerPrefs.SetInt("Cobramisileupgrade", 1);
                transaction(5000);
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("CobraMissleCapacity", 14);
                PlayerPrefs.SetInt("Cobramisileupgrade", 2);
                transaction(7000);
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("CobraMissleCapacity", 16);
                PlayerPrefs.SetInt("Cobramisileupgrade", 3);
                transaction(10000);
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Cobramisileupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "havoc")
        {
            if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Havoc capacities run 18, 22, 24.
                PlayerPrefs.SetInt("HavocMissleCapacity", 18);
                PlayerPrefs.SetInt("Havocmisileupgrade", 1);
                transaction(5000);
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("HavocMissleCapacity", 22);
                PlayerPrefs.SetInt("Havocmisileupgrade", 2);
                transaction(7000);
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("HavocMissleCapacity", 24);
                PlayerPrefs.SetInt("Havocmisileupgrade", 3);
                transaction(10000);
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Havocmisileupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else if (CurrentHeli.name == "mi17showcase")
        {
            if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 0 && PlayerPrefs.GetInt("cash", 0) >= 5000)
            {
                // Mi17 capacities run 20, 24, 27.
                PlayerPrefs.SetInt("Mi17MissleCapacity", 20);
                PlayerPrefs.SetInt("Mi17misileupgrade", 1);
                transaction(5000);
                Missilecapacity.sprite = onepoint;
                missiledollarText.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 1 && PlayerPrefs.GetInt("cash", 0) >= 7000)
            {
                PlayerPrefs.SetInt("Mi17MissleCapacity", 24);
                PlayerPrefs.SetInt("Mi17misileupgrade", 2);
                transaction(7000);
                Missilecapacity.sprite = twopoint;
                missiledollarText.text = "10000$";
            }
            else if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 2 && PlayerPrefs.GetInt("cash", 0) >= 10000)
            {
                PlayerPrefs.SetInt("Mi17MissleCapacity", 27);
                PlayerPrefs.SetInt("Mi17misileupgrade", 3);
                transaction(10000);
                Missilecapacity.sprite = threepoint;
                missiledollarText.text = "n/a";
            }
            else if (PlayerPrefs.GetInt("Mi17misileupgrade", 0) == 3)
            {
                Info.text = "Fully Upgraded";
                Invoke("dismiss", 3);
            }
            else
            {
                Info.text = "You don't have enough cash";
                Invoke("dismiss", 3);

            }
        }
        else
        {
            // Same fallback message when no model name matches. No level or cash changes.
            Info.text = "You don't have enough cash";
            Invoke("dismiss", 3);

        }
    }
    /// <summary>
    /// Deducts Amount from the saved cash with no check of its own. Every caller first confirms
    /// that cash &gt;= Amount, so the balance stays at zero or above. An Amount of 0 leaves cash
    /// unchanged.
    /// </summary>
    void transaction(int Amount)
    {
        // The "cash" key defaults to 0 when missing. The new value is visible to FixedUpdate on
        // its next step.
        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash", 0) - Amount);
    }
    /// <summary>
    /// Called by Invoke three seconds after a message is shown. It clears Info whatever text it
    /// holds at that moment.
    /// </summary>
    void dismiss()
    {
        Info.text = string.Empty;
    }
}
