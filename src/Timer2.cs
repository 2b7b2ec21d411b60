/*
 * Fills a clock image over time at a per-level rate taken from timerValue.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer2 : MonoBehaviour {

	public float[] timerValue;
	public Image clock;
	int level;
	float tValue;
	GameObject playerCar;
	bool once;

	public static Timer2 Instance;
	// Use this for initialization
	void Start () 
	{
		Instance = this;
		level = PlayerPrefs.GetInt ("Level",1);
		// Saved level n reads entry n − 1, with level 1 as the default.
		tValue = timerValue [level-1] / 1000;
		once = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Lerp(0, 1, t) returns t clamped to 0..1, so fill grows by Δt × tValue; timerValue 50
		// gives 0.05 per second and fills in 20 s.
		clock.fillAmount += Mathf.Lerp (0, 1, Time.deltaTime * tValue);

		if (clock.fillAmount == 1 && !once) 
		{
			once = true;
		}

	}
}
