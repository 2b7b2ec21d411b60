/*
 * Tracks level unlocking: calling LevelCompleteFunc while on the highest unlocked level raises the
 * saved BussLevelCompleted value by one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelComplete : MonoBehaviour {
	public static LevelComplete Instance;
	int unlockedLevel;
	int level;
	// Use this for initialization
	void Start () {
		Instance = this;
	unlockedLevel = PlayerPrefs.GetInt ("BussLevelCompleted", 1);
		level = PlayerPrefs.GetInt ("Level");
	}
	
	void OnTriggerStay (Collider col) {
		
	}
	public void LevelCompleteFunc(){
		if (level == unlockedLevel) {
			// Example: with 3 unlocked, finishing level 3 saves 4; replaying level 2 saves
			// nothing.
			PlayerPrefs.SetInt ("BussLevelCompleted",level+=1);
		}
	}
}
