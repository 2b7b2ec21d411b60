/*
 * Each level button enables itself every frame while its level is at most the unlocked count read
 * at start, showing child 0 and hiding child 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelIconController : MonoBehaviour
{
	public int level;
	int unlockedLevel;
	int m;
	public static bool once = false;
	public static bool OnlyOnce =  true ;
	// Use this for initialization
	void Start ()
	{
		once =  false;

		if (OnlyOnce) {
			unlockedLevel = PlayerPrefs.GetInt ("BussLevelCompleted",1); 
		}



	}
	
	// Update is called once per frame
	void Update ()
	{

		// Example: with 4 unlocked, icons 1 to 4 are enabled and icon 5 is disabled.
		if (level <= unlockedLevel) {
			GetComponent<Button> ().enabled = true;
			if (transform.childCount > 0) {
				transform.GetChild (0).gameObject.SetActive (true);
				transform.GetChild (1).gameObject.SetActive (false);
			}

			PlayerPrefs.GetInt ("CurrentLevel", unlockedLevel + 1);
		}
		else 
			GetComponent<Button> ().enabled = false;
}
}
