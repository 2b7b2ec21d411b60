using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelComplete : MonoBehaviour {
	public static LevelComplete Instance;
	int i;
	int j;
	// Use this for initialization
	void Start () {
		Instance = this;
	i = PlayerPrefs.GetInt ("BussLevelCompleted", 1);
		j = PlayerPrefs.GetInt ("Level");
	}
	
	void OnTriggerStay (Collider col) {
		
	}
	public void LevelCompleteFunc(){
		if (j == i) {
			PlayerPrefs.SetInt ("BussLevelCompleted",j+=1);
		}
	}
}
