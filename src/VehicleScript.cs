/*
 * Player vehicle logic, reached through the static Instance, which each Start overwrites with that
 * instance. Its own trigger shows an instruction panel for a while once the vehicle sits in a
 * "Starting Stop" zone. Stop_Script drives the rest: it toggles the Rigidbody's kinematic flag and
 * then calls SetTruckPosition. That method sets the chase camera from the saved car choice and
 * moves the vehicle to the level's start point. Two seconds later, LuguageActive switches on the
 * child object picked for that level.
 */
using UnityEngine;

public class VehicleScript : MonoBehaviour
 {

	public GameObject
	rccMainCamera,
	steering,
	instructionPanel;




	public Transform 
	mainCamera;

	/// <summary>
	/// Start points indexed by level − 1; levels 1 to 12 use entries 0 to 11, so 12 entries are
	/// needed.
	/// </summary>
	public GameObject[] positions;


	public static VehicleScript Instance;


	/// <summary>
	/// Lets the panel sequence be scheduled only once, however many frames the vehicle stays in the
	/// zone.
	/// </summary>
	bool instructCheck;
	void Start () 
	{
		
		Instance = this;


		instructCheck = true;


		PlayerPrefs.GetString ("BusStop","Pick");


	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnTriggerEnter(Collider col)
	{
		
	}

	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Starting Stop" && instructCheck) 
		{
			// The panel appears 4 s after first contact and hides 5 s later, at 9 s.
			Invoke ("instructActive", 4f);
			Invoke ("instructDeActive", 9f);
			instructCheck = false;

		}

	}
	void OnCollisionEnter(Collision col)
	{
		

	}

	/// <summary>
	/// A timeScale of 0 stops deltaTime-driven motion and pending Invoke timers until the scale is
	/// raised again.
	/// </summary>
	void TimeScale()
	{
		Time.timeScale = 0;
	}

	public void SetTruckPosition()
	{
		// Camera distance and height by saved car: 1 gives 18/7, 2 gives 18/6 and 3 gives 16/5.
		// Any other value, including the 0 from a missing key, leaves the RCC_Camera settings
		// unchanged.
		if (PlayerPrefs.GetInt("CarSelected") == 1)
		{

			mainCamera.GetComponent<RCC_Camera> ().distance = 18;
			mainCamera.GetComponent<RCC_Camera> ().height = 7;
		} 
		else if (PlayerPrefs.GetInt ("CarSelected") == 2)
		{
			mainCamera.GetComponent<RCC_Camera> ().distance = 18;
			mainCamera.GetComponent<RCC_Camera> ().height = 6;
		} 
		else if (PlayerPrefs.GetInt ("CarSelected") == 3)
		{
			mainCamera.GetComponent<RCC_Camera> ().distance = 16;
			mainCamera.GetComponent<RCC_Camera> ().height = 5;
		}

        // Level is read here with GetInt's default of 0, so a missing key matches no branch: the
        // vehicle stays put and LuguageActive is never scheduled. Level n copies both the position
        // and the rotation of positions[n − 1].
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            
			transform.position = positions [0].transform.position;
			transform.rotation = positions [0].transform.rotation;
			Invoke ("LuguageActive", 2);
        }
        else if (PlayerPrefs.GetInt("Level") == 2)
        {

			transform.position = positions [1].transform.position;
			transform.rotation = positions [1].transform.rotation;
			Invoke ("LuguageActive", 2);
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
		{

			transform.position = positions [2].transform.position;
			transform.rotation = positions [2].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 4)
		{

			transform.position = positions [3].transform.position;
			transform.rotation = positions [3].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 5)
		{

			transform.position = positions [4].transform.position;
			transform.rotation = positions [4].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 6)
		{

			transform.position = positions [5].transform.position;
			transform.rotation = positions [5].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 7)
		{

			transform.position = positions [6].transform.position;
			transform.rotation = positions [6].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 8)
		{

			transform.position = positions [7].transform.position;
			transform.rotation = positions [7].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 9)
		{

			transform.position = positions [8].transform.position;
			transform.rotation = positions [8].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 10)
		{

			transform.position = positions [9].transform.position;
			transform.rotation = positions [9].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 11)
		{

			transform.position = positions [10].transform.position;
			transform.rotation = positions [10].transform.rotation;
			Invoke ("LuguageActive", 2);
		}
		else if (PlayerPrefs.GetInt("Level") == 12)
		{
			
			transform.position = positions [11].transform.position;
			transform.rotation = positions [11].transform.rotation;
			Invoke ("LuguageActive", 2);
		}


	
	}

	void LuguageActive()
	{
		// Levels choose the grandchild under child 0: levels 1, 9 and 11 use index 0; 3, 4 and 8
		// use 1; 2, 6 and 10 use 2; 5, 7 and 12 use 3. Child 0 therefore needs at least four
		// children.
		if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 9 ||PlayerPrefs.GetInt("Level") == 11) 
		{
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			gameObject.transform.GetChild (0).gameObject.transform.GetChild (0).gameObject.SetActive (true);
			// Only the index-0 group gets a Rigidbody added at runtime, so only that object is put
			// under physics at this point.
			gameObject.transform.GetChild (0).gameObject.transform.GetChild (0).gameObject.AddComponent<Rigidbody> ();
		}
		else if (PlayerPrefs.GetInt("Level") == 3 || PlayerPrefs.GetInt("Level") == 4 ||PlayerPrefs.GetInt("Level") == 8) 
		{
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			gameObject.transform.GetChild (0).gameObject.transform.GetChild (1).gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 6 ||PlayerPrefs.GetInt("Level") == 10) 
		{
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			gameObject.transform.GetChild (0).gameObject.transform.GetChild (2).gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 7 ||PlayerPrefs.GetInt("Level") == 12) 
		{
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			gameObject.transform.GetChild (0).gameObject.transform.GetChild (3).gameObject.SetActive (true);
		}
	}






	public void KinematicTrue()
	{
		// While kinematic, the Rigidbody moves only through its transform and is not moved by
		// forces or collisions; this object must carry a Rigidbody.
		GetComponent<Rigidbody> ().isKinematic = true;
	}

	public void KinematicFalse()
	{
		GetComponent<Rigidbody> ().isKinematic = false;
	}

	void instructActive()
	{
		instructionPanel.SetActive (true);
	}

	void instructDeActive()
	{
		instructionPanel.SetActive (false);
	}



}
