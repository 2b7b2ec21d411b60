/*
 * A timed loading screen: the slider fills at loadSpeed per second, an interstitial ad is shown
 * once past the halfway mark, and the PlayMode scene loads at 0.95.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour 
{

	public Slider mySlider;
	public float loadSpeed;
	bool once;

	void Start () 
	{
		mySlider.value = 0;
		once = false;
		GoogleMobileAdsScript.Instance.RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With loadSpeed 0.25, the slider reaches 0.5 after 2 s and 0.95 after 3.8 s.
		mySlider.value = mySlider.value + Time.deltaTime * loadSpeed;
		if (mySlider.value >= 0.95f) 
		{
			
			SceneManager.LoadScene ("PlayMode");
		} 
		else if(mySlider.value >= 0.5f && !once)
		{
			GoogleMobileAdsScript.Instance.ShowInterstitial ();
			GoogleMobileAdsScript.Instance.RequestInterstitial ();

			once = true;
		}
	}
}
