/*
 * A countdown clock shown as mm:ss in the Text on the same object; it tells the game-over handler
 * once when time runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
 {
    public Text CounterText;
    public float seconds;
    public float minutes;
	public bool timeOver;

	public static Timer instance;

	void Start () 
	{
		instance = this;

		CounterText 					= GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (timeOver == false) 
		{
			seconds -= Time.deltaTime;
			if (seconds <= 0) 
			{
				// Seconds wrap to 59 on each minute change. For example, minutes 1 and seconds 0.3
				// wrap to 0:59, and time runs out at the next wrap, when minutes drops below 0.
				minutes--;
				seconds = 59;
			}

			if (minutes < 0) 
			{
				timeOver = true;
				GameOverAndCompleteHandler.Instance.TimeOverFunc ();
			}
		}
		else if (timeOver == true) {
			minutes = 0;
			seconds = 0;
		}

		CounterText.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");

	}



  
}
