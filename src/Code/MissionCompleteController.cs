/*
 * Counts the remaining objects tagged cub every frame and shows them as remaining over total. When
 * none are left, it completes the mission once through the Pause component, disables the player's
 * radar, and raises the saved Unlockedmissions count for the first three battle scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionCompleteController : MonoBehaviour {

	public GameObject[] Enemies;
	public int TotalEnemies;
	public int CurrentEnemies;
	public static bool PlayRateChk = false;
	public Text Targetcounter;
 
	/// <summary>
	/// Set once the mission is completed, so the completion code runs a single time.
	/// </summary>
	bool chk;

	void Start () {
		PlayRateChk = true;
		Enemies = GameObject.FindGameObjectsWithTag ("cub");
		TotalEnemies = Enemies.Length;

			

	}
	
	// Update is called once per frame
	void Update () {
	
		Enemies = GameObject.FindGameObjectsWithTag ("cub"); 
		CurrentEnemies = Enemies.Length;

		// The total only ever grows, so enemies spawned after Start are added to it.
		if(CurrentEnemies > TotalEnemies){
			TotalEnemies = CurrentEnemies;
		}

		Targetcounter.text = CurrentEnemies + "/"+ TotalEnemies;
	
		if(CurrentEnemies == 0 && chk == false && Pause.Gameover == false){
			gameObject.GetComponent<Pause>().Missioncomplete();
			GameObject.FindGameObjectWithTag("Player").GetComponent<RadarSystem>().enabled = false;

			// Unlockedmissions only rises: finishing scene 1 unlocks mission 2 unless 2 or more is
			// already saved.
			if(Application.loadedLevelName == "gunshipbattlescene1" && PlayerPrefs.GetInt("Unlockedmissions") < 2){
				PlayerPrefs.SetInt("Unlockedmissions",2);
			}else if(Application.loadedLevelName == "gunshipbattlescene2" && PlayerPrefs.GetInt("Unlockedmissions") < 3){
				PlayerPrefs.SetInt("Unlockedmissions",3);
			}else if(Application.loadedLevelName == "gunshipbattlescene3" && PlayerPrefs.GetInt("Unlockedmissions") < 4){
				PlayerPrefs.SetInt("Unlockedmissions",4);
			}

			chk = true;
		}
	}
}
