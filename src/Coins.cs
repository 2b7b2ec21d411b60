/*
 * Coin pickup: when a collider tagged Vehicle enters, it adds 6 saved coins, enables the sound and
 * destroys the coin 0.15 seconds later.
 */
using UnityEngine;

public class Coins : MonoBehaviour {
	void OnTriggerEnter (Collider col){

if (col.gameObject.tag ==  "Vehicle")
{

			GetComponent<AudioSource> ().enabled =  true;
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins",0) + 6);
			Invoke ("destroy", 0.15f);
		}
	}
	void destroy(){
	
		Destroy (this.gameObject);
	
	}
}
