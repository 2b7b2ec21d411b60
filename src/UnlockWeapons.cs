/*
 * At start, if the parent object's name is saved as "Unlocked", hides this overlay, shows the
 * select image, hides weaponMoney and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockWeapons : MonoBehaviour 
{

	public GameObject select;
	public GameObject weaponMoney;

	void Start ()
	{
	
		if (PlayerPrefs.GetString (transform.parent.gameObject.name, "locked") == "Unlocked")
		{
			
			gameObject.GetComponent<Image> ().enabled = false;
			select.GetComponent<Image> ().enabled = true;
			weaponMoney.SetActive (false);
			Destroy (this.gameObject);
		}
	}
}
