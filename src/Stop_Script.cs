/*
 * A trigger zone that reacts once to a collider tagged "Vehicle". An ordinary stop runs a timed
 * sequence on the VehicleScript singleton, while an end point schedules level completion.
 */
using UnityEngine;

public class Stop_Script : MonoBehaviour 
{


	public bool stopCheck;
	public GameObject endingPoint;

	bool check;

	public bool endPoint;


	void Start () 
	{
	
		stopCheck = true;
		check = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnTriggerStay(Collider col)
	{
		if (endPoint == false) 
		{
			if (col.gameObject.tag == "Vehicle") {
				if (stopCheck) {
					// Delays count from first contact: freeze at 1 s, show endingPoint at 4 s,
					// unfreeze at 5 s and reposition at 6 s. Clearing stopCheck keeps later frames
					// from scheduling these again.
					Invoke ("KinematicTrueFunc", 1f);
					Invoke ("EndingPointActive", 4f);
					Invoke ("KinematicFalseFunc", 5f);
					Invoke ("SetTruckPositionFunc", 6f);
					stopCheck = false;
				}
			}
		} 
		else 
		{
			if (col.gameObject.tag == "Vehicle" && stopCheck) 
			{
				Invoke ("LevelComp",2.0f);
				stopCheck = false;
			}
		}

	}

	void EndingPointActive()
	{
		endingPoint.SetActive (true);
	}

	void SetTruckPositionFunc()
	{
		if (check) 
		{
			// With its collider disabled, this zone raises no more trigger events after the
			// vehicle is moved.
			GetComponent<BoxCollider> ().enabled = false;
			gameObject.transform.GetChild (0).gameObject.SetActive (false);
			gameObject.transform.GetChild (1).gameObject.SetActive (false);
			VehicleScript.Instance.SetTruckPosition ();
			stopCheck = false;
			check = false;
		}
	}

	void KinematicFalseFunc()
	{
		VehicleScript.Instance.KinematicFalse ();
	}

	void KinematicTrueFunc()
	{
		VehicleScript.Instance.KinematicTrue ();
	}

	void LevelComp()
	{
		GameOverAndCompleteHandler.Instance.LevelCompleteFunc ();
		LevelComplete.Instance.LevelCompleteFunc ();
	}

}
