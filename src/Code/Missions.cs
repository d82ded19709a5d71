/*
 * Runs the mission select screen. Start hides the lock icons according to the saved
 * Unlockedmissions count. MissionDes shows the description of a chosen mission if it is unlocked
 * and stores its scene name. LoadLevel then starts loading that scene asynchronously, and OnGUI
 * draws the progress as text and a bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Missions : MonoBehaviour {

	AsyncOperation asyncvar;
	public Text Loadingtext;
	public Image LoadingBar;

	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;

	public AudioClip click;


	/// <summary>
	/// Guards LoadLevel so a second tap cannot start another load.
	/// </summary>
	public bool check;

	public GameObject missionDescription;
	public Text missionDesText;

	private string MissionName;

	/// <summary>
	/// With no saved value the count is 1, so all three locks stay shown. Values above 4 match no
	/// branch and also leave every lock shown.
	/// </summary>
	void Start () {
		check = false;

		if(PlayerPrefs.GetInt("Unlockedmissions",1) == 4){
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
		}else if(PlayerPrefs.GetInt("Unlockedmissions",1) == 3){
			Lock2.SetActive(false);
			Lock3.SetActive(false);
		}else if(PlayerPrefs.GetInt("Unlockedmissions",1) == 2){
			Lock2.SetActive(false);
		}

	}

	void Update(){
		// Escape leads to the store scene, not to the main menu the way back does.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(PlayerPrefs.GetInt ("sound",1) == 1){
				AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
			}
			Application.LoadLevel("storeScene2");
		}
	}

	public void back(){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		Application.LoadLevel("mainmenu");
	}

	/// <summary>
	/// Needs MissionDes to have accepted a mission first, since that is the only place MissionName
	/// is set. HideBanner is saved as 1 before the load starts.
	/// </summary>
	public void LoadLevel(){
		if(check == false){
			PlayerPrefs.SetInt("HideBanner",1);
			asyncvar = Application.LoadLevelAsync(MissionName);
			Load();
			check = true;
		}
	}

	IEnumerator Load(){
		yield return asyncvar;
	}

	/// <summary>
	/// Mission 1 is always available. Missions 2 to 4 need Unlockedmissions to be at least their
	/// own number, read here with a default of 0. A locked or unknown name leaves both MissionName
	/// and the panel unchanged.
	/// </summary>
	public void MissionDes(string Levelname){

		if(PlayerPrefs.GetInt ("sound",1) == 1){
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}

		if(Levelname == "gunshipbattlescene2" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 2){
			missionDescription.SetActive(true);
			missionDesText.text = "Destroy enemy oil tanks full of fuel to make them weak and powerless.Remember that anti aircraft gun are keep constant eyes on the sky";
			MissionName = Levelname;
		}else if(Levelname == "gunshipbattlescene3" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 3){
			missionDescription.SetActive(true);
			missionDesText.text = "Eradicate the enemy base from the map and their nuclear reacter which they are using to generate high power for their upcoming deadly projects";
			MissionName = Levelname;
		}else if(Levelname == "gunshipbattlescene4" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 4){
			missionDescription.SetActive(true);
			missionDesText.text = "Enemy is trying to take advantage of night.Defend your base from enemy destructive air strike";
			MissionName = Levelname;
		}else if(Levelname == "gunshipbattlescene1"){
			missionDescription.SetActive(true);
			missionDesText.text = "Destroy different boats petroling in the sea as well as the fixed anti aircraft turrets";
			MissionName = Levelname;
		}

	}

	void OnGUI(){

		if(asyncvar != null){
			// Progress runs from 0 to 1 and is cut to a whole percent. For example, 0.456 becomes
			// 45 and the bar's x scale is set to 0.45, while y and z are kept.
			double prog = asyncvar.progress * 100;
				prog = (int)prog;
						Loadingtext.text = prog + "%";
					LoadingBar.rectTransform.localScale = new Vector3((float)prog / 100,LoadingBar.rectTransform.localScale.y,LoadingBar.rectTransform.localScale.z);
				}


	}
}
