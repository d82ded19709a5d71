/*
 * Drives the main menu scene: it shows the saved cash, lets the player cycle through the
 * helicopter models that are unlocked, and toggles the sound and calibration settings, all kept in
 * PlayerPrefs. The currentheli field holds whichever model is active in the scene. Next and
 * Previous swap which GameObject is active and reassign that field, while play, Store and Upgrade
 * turn its name into a HeliNum value of 1 to 5 before loading another scene. Awake applies the
 * saved settings to the buttons and audio before Start runs. Update and Dissmissquit keep the Quit
 * flag, the quit dialog and the Menu panel in step.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class MainMenuController : MonoBehaviour {

	/// <summary>
	/// Whichever showcase helicopter is active. Start fills it from the object tagged Player, and
	/// Next and Previous reassign it, so its name decides every branch below.
	/// </summary>
	public GameObject currentheli;

	/// <summary>
	/// Appache is the model Next and Previous fall back to when no other unlocked model follows.
	/// The branches test the active object's name, not which of these fields it is.
	/// </summary>
	public GameObject Appache;
	public GameObject Tiger;
	public GameObject Cobra;
	public GameObject Havoc;
	public GameObject Mi17;

	public Text dollars;

	public GameObject quitdialog;
	public GameObject Menu;
	public GameObject SettingDialauge;

	/// <summary>
	/// Mirrors whether the quit dialog is showing. Update flips it on Escape and Dissmissquit
	/// clears it, so it has to stay in sync with the two panels.
	/// </summary>
	private bool Quit;

	public Button soundButton;
	public Button calliberationButton;
	public Sprite S_on;
	public Sprite S_off;

	/// <summary>
	/// Static, so the value Upgrade sets is still readable after the scene change.
	/// </summary>
	public static string PreviousScene; 

	public GameObject PreviousButton;
	public GameObject nextButton;

	public AudioClip click;


	/// <summary>
	/// Holds the BannerView created by RequestBanner, which Start calls each time the menu scene
	/// loads.
	/// </summary>
	BannerView banner;


	/// <summary>
	/// Runs after Awake. It finds the showcased model by the Player tag, so exactly one such object
	/// should be active when the scene opens. Cash shows 0 when no value is saved.
	/// </summary>
	void Start () {

		RequestBanner();
		Quit = false;

		currentheli = GameObject.FindGameObjectWithTag("Player");
		dollars.text = PlayerPrefs.GetInt("cash",0).ToString ();
	}


	void RequestBanner()
	{
		string adUnit = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		
		// Create a banner at the top of the screen.
		banner = new BannerView(adUnit, AdSize.Banner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build ();
		// Load the banner with the request.
		banner.LoadAd (request);
	}


	/// <summary>
	/// Restores the saved settings before Start. A manualcalib value of 0, which is also what
	/// GetInt returns when the key is missing, shows the on sprite.
	/// </summary>
	void Awake(){

		if (PlayerPrefs.GetInt ("manualcalib") == 0) {
			calliberationButton.image.sprite = S_on;
		} else {
			calliberationButton.image.sprite = S_off;
		}

		// Sound defaults to 1 (on). When it is 0, the global listener is muted and the sources on
		// FighterAI and Mi24 are stopped. This branch relies on a FighterAI object being present,
		// while Mi24 is checked first.
		if(PlayerPrefs.GetInt ("sound",1) == 1){
			soundButton.image.sprite = S_on;
		}else if(PlayerPrefs.GetInt ("sound",1) == 0){
			soundButton.image.sprite = S_off;
			AudioListener.volume = 0;
			GameObject.Find("FighterAI").audio.Stop();
			if(GameObject.Find("Mi24"))
			GameObject.Find("Mi24").audio.Stop();
		}

		// The browse arrows are switched on only if at least one model besides the default has its
		// stat flag set to 1. Otherwise they keep the state set in the scene.
		if (PlayerPrefs.GetInt ("tigerstat", 0) == 1 || PlayerPrefs.GetInt ("Cobrastat", 0) == 1 || PlayerPrefs.GetInt ("Havocstat", 0) == 1 || PlayerPrefs.GetInt ("Mi17stat", 0) == 1){

			PreviousButton.SetActive(true);
			nextButton.SetActive(true);

		}

	
	}
	
	void Update () {
		// Escape is ignored while the settings dialog is open, so it only toggles between the menu
		// and the quit dialog.
		if(Input.GetKeyDown(KeyCode.Escape) && SettingDialauge.activeInHierarchy == false){
			Quit = !Quit;
			if(Quit){
				quitdialog.SetActive (true);
				Menu.SetActive (false);
			}else{
				quitdialog.SetActive (false);
				Menu.SetActive (true);
			}
		}
	}



	/// <summary>
	/// Records the showcased model as HeliNum, mapping the names Gunship, Tiger, Cobra, havoc and
	/// mi17showcase to 1 through 5, then loads the Missions scene asynchronously. If the name
	/// matches none of them, HeliNum keeps its earlier saved value.
	/// </summary>
	public void play(){
		
		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(currentheli.name == "Gunship"){
			PlayerPrefs.SetInt("HeliNum",1);
		}else if(currentheli.name == "Tiger"){
			PlayerPrefs.SetInt("HeliNum",2);
		}else if(currentheli.name == "Cobra"){
			PlayerPrefs.SetInt("HeliNum",3);
		}else if(currentheli.name == "havoc"){
			PlayerPrefs.SetInt("HeliNum",4);
		}else if(currentheli.name == "mi17showcase"){
			PlayerPrefs.SetInt("HeliNum",5);
		}
		Application.LoadLevelAsync("Missions");
	
	}

	/// <summary>
	/// Uses the same HeliNum mapping as play, then opens the store scene.
	/// </summary>
	public void Store(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
	

		if(currentheli.name == "Gunship"){
			PlayerPrefs.SetInt("HeliNum",1);
		}else if(currentheli.name == "Tiger"){
			PlayerPrefs.SetInt("HeliNum",2);
		}else if(currentheli.name == "Cobra"){
			PlayerPrefs.SetInt("HeliNum",3);
		}else if(currentheli.name == "havoc"){
			PlayerPrefs.SetInt("HeliNum",4);
		}else if(currentheli.name == "mi17showcase"){
			PlayerPrefs.SetInt("HeliNum",5);
		}
	

		Application.LoadLevelAsync("storeScene2");
	}


	/// <summary>
	/// Steps forward through the order Gunship, Tiger, Cobra, havoc, mi17showcase, skipping models
	/// whose stat flag is not 1 and wrapping to Appache. The first matching branch wins, so the
	/// checks for each current model run from nearest to farthest. Example: on Tiger with Cobrastat
	/// 0 and Havocstat 1, the Havoc branch runs. On Gunship with no flag set, no branch matches and
	/// nothing changes.
	/// </summary>
	public void Next(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat",0) == 1 ){
			currentheli.SetActive(false);
			Tiger.SetActive(true);
			currentheli = Tiger;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat",0) == 1){
			currentheli.SetActive(false);
			Cobra.SetActive(true);
			currentheli = Cobra;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat",0) == 1){
			currentheli.SetActive(false);
			Havoc.SetActive(true);
			currentheli = Havoc;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Mi17stat",0) == 1){
			currentheli.SetActive(false);
			Mi17.SetActive(true);
			currentheli = Mi17;
		}else if(currentheli.name == "Tiger" && PlayerPrefs.GetInt("Cobrastat",0) == 1){
			currentheli.SetActive(false);
			Cobra.SetActive(true);
			currentheli = Cobra;
		}else if(currentheli.name == "Tiger" && PlayerPrefs.GetInt("Havocstat",0) == 1){
			currentheli.SetActive(false);
			Havoc.SetActive(true);
			currentheli = Havoc;
		}else if(currentheli.name == "Tiger" && PlayerPrefs.GetInt("Mi17stat",0) == 1){
			currentheli.SetActive(false);
			Mi17.SetActive(true);
			currentheli = Mi17;
		}else if(currentheli.name == "Tiger" && PlayerPrefs.GetInt("Mi17stat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "Cobra" && PlayerPrefs.GetInt("Havocstat",0) == 1){
			currentheli.SetActive(false);
			Havoc.SetActive(true);
			currentheli = Havoc;
		}else if(currentheli.name == "Cobra" && PlayerPrefs.GetInt("Mi17stat",0) == 1){
			currentheli.SetActive(false);
			Mi17.SetActive(true);
			currentheli = Mi17;
		}else if(currentheli.name == "Cobra" && PlayerPrefs.GetInt("Mi17stat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "havoc" && PlayerPrefs.GetInt("Mi17stat",0) == 1){
			currentheli.SetActive(false);
			Mi17.SetActive(true);
			currentheli = Mi17;
		}else if(currentheli.name == "havoc" && PlayerPrefs.GetInt("Mi17stat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "mi17showcase"){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}
	}

	/// <summary>
	/// Mirrors Next but walks the order backwards. From Gunship it wraps to the highest unlocked
	/// model; from each other model it steps to the nearest unlocked one before it, falling back to
	/// Appache. Example: on havoc with Cobrastat 0 and tigerstat 1, the Tiger branch runs.
	/// </summary>
	public void Previous(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Mi17stat",0) == 1 ){
			currentheli.SetActive(false);
			Mi17.SetActive(true);
			currentheli = Mi17;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Havocstat",0) == 1){
			currentheli.SetActive(false);
			Havoc.SetActive(true);
			currentheli = Havoc;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("Cobrastat",0) == 1){
			currentheli.SetActive(false);
			Cobra.SetActive(true);
			currentheli = Cobra;
		}else if(currentheli.name == "Gunship" && PlayerPrefs.GetInt("tigerstat",0) == 1){
			currentheli.SetActive(false);
			Tiger.SetActive(true);
			currentheli = Tiger;
		}else if(currentheli.name == "Tiger" ){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat",0) == 1){
			currentheli.SetActive(false);
			Tiger.SetActive(true);
			currentheli = Tiger;
		}else if(currentheli.name == "Cobra" && PlayerPrefs.GetInt("tigerstat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "havoc" && PlayerPrefs.GetInt("Cobrastat",0) == 1){
			currentheli.SetActive(false);
			Cobra.SetActive(true);
			currentheli = Cobra;
		}else if(currentheli.name == "havoc" && PlayerPrefs.GetInt("tigerstat",0) == 1){
			currentheli.SetActive(false);
			Tiger.SetActive(true);
			currentheli = Tiger;
		}else if(currentheli.name == "havoc" && PlayerPrefs.GetInt("tigerstat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}else if(currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("Havocstat",0) == 1){
			currentheli.SetActive(false);
			Havoc.SetActive(true);
			currentheli = Havoc;
		}else if(currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("Cobrastat",0) == 1){
			currentheli.SetActive(false);
			Cobra.SetActive(true);
			currentheli = Cobra;
		}else if(currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("tigerstat",0) == 1){
			currentheli.SetActive(false);
			Tiger.SetActive(true);
			currentheli = Tiger;
		}else if(currentheli.name == "mi17showcase" && PlayerPrefs.GetInt("tigerstat",0) == 0){
			currentheli.SetActive(false);
			Appache.SetActive(true);
			currentheli = Appache;
		}
	}

	/// <summary>
	/// Uses the same HeliNum mapping as play and also sets the static PreviousScene to MainMenu, so
	/// that value is available once upgradescene has loaded.
	/// </summary>
	public void Upgrade(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(currentheli.name == "Gunship"){
			PlayerPrefs.SetInt("HeliNum",1);
		}else if(currentheli.name == "Tiger"){
			PlayerPrefs.SetInt("HeliNum",2);
		}else if(currentheli.name == "Cobra"){
			PlayerPrefs.SetInt("HeliNum",3);
		}else if(currentheli.name == "havoc"){
			PlayerPrefs.SetInt("HeliNum",4);
		}else if(currentheli.name == "mi17showcase"){
			PlayerPrefs.SetInt("HeliNum",5);
		}
		PreviousScene = "MainMenu";
		Application.LoadLevelAsync("upgradescene");
	}

	/// <summary>
	/// Resets Quit along with the panels. Without this, Quit would stay true and the next Escape
	/// would flip it to false, hiding the dialog instead of opening it.
	/// </summary>
	public void Dissmissquit(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}


		Quit = false;
		quitdialog.SetActive (false);
		Menu.SetActive (true);

	}

	public void QuitApp(){
		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		Application.Quit();
	}


	/// <summary>
	/// Opens the developer's store listing outside the game.
	/// </summary>
	public void more(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");

	}

	/// <summary>
	/// Opens a web share page pre-filled with this game's store listing.
	/// </summary>
	public void share(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}


		Application.OpenURL("http://www.facebook.com/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.gunship");
	}


	/// <summary>
	/// Toggles the saved sound flag and the button sprite, then stops or restarts the audio sources
	/// on FighterAI, Mi24, the Player-tagged model and the main camera. Muting here only stops
	/// those sources. Unmuting also sets AudioListener.volume back to 1, which undoes the mute
	/// Awake applies at startup.
	/// </summary>
	public void sound(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
            PlayerPrefs.SetInt ("sound",0);
			soundButton.image.sprite = S_off;

            if(GameObject.Find("FighterAI"))
            GameObject.Find("FighterAI").audio.Stop();

            if(GameObject.Find("Mi24"))
            GameObject.Find("Mi24").audio.Stop();

            if(GameObject.FindGameObjectWithTag("Player"))
                 GameObject.FindGameObjectWithTag("Player").audio.Stop();

            Camera.main.audio.Stop();

		}else if(PlayerPrefs.GetInt ("sound",1) == 0){
            AudioListener.volume = 1;
            PlayerPrefs.SetInt ("sound",1);
			soundButton.image.sprite = S_on;

            if(GameObject.Find("FighterAI"))
            GameObject.Find("FighterAI").audio.Play();

            if(GameObject.Find("Mi24"))
            GameObject.Find("Mi24").audio.Play();

            if(GameObject.FindGameObjectWithTag("Player"))
            GameObject.FindGameObjectWithTag("Player").audio.Play();

            Camera.main.audio.Play();

		}

			// Logs whether the two AI sources are playing after the toggle.
			print(GameObject.Find("FighterAI").audio.isPlaying);
			print(GameObject.Find("Mi24").audio.isPlaying);

		// This check comes after the toggle, so the click plays only when sound has just been
		// turned on.
		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

	}
	/// <summary>
	/// Hides the menu while the settings dialog is open. Update reads the dialog's active state to
	/// ignore Escape in the meantime.
	/// </summary>
	public void settings(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}


		Menu.SetActive (false);
		SettingDialauge.SetActive (true);

	}

	public void back(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}


		SettingDialauge.SetActive (false);
		Menu.SetActive (true);

	}

	/// <summary>
	/// Toggles manualcalib between 0 and 1, using the same sprite mapping as Awake: 0 shows on and
	/// 1 shows off. A missing key reads as 0. Any value other than 0 or 1 leaves both the sprite
	/// and the saved value unchanged.
	/// </summary>
	public void Calliberation(){
		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(PlayerPrefs.GetInt ("manualcalib") == 0){
			calliberationButton.image.sprite = S_off;
			PlayerPrefs.SetInt ("manualcalib",1);
			print ("off");
		} else if(PlayerPrefs.GetInt ("manualcalib") == 1){
			calliberationButton.image.sprite = S_on;
			PlayerPrefs.SetInt ("manualcalib",0);
			print ("on");
		}

	}

	/// <summary>
	/// Unlike the other buttons, this one plays no click sound.
	/// </summary>
	public void Rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gunship");
	}

}
