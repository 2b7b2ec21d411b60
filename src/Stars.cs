/*
 * Shows a star rating for each of 26 levels. Every frame it reads the saved score of each level
 * from PlayerPrefs keys "LevelKey1" to "LevelKey26". It then switches on that many of the three
 * star objects kept for the level in StarsArrays, filling from the level's first slot upward.
 * Level n owns indices 3(n − 1), 3(n − 1) + 1 and 3(n − 1) + 2. Nothing is cached, so a score
 * saved anywhere else appears on the next frame without any call into this class.
 */
using UnityEngine;

public class Stars : MonoBehaviour 
{


	/// <summary>
	/// Star objects in level order, three per level. The highest index used is 77 (level 26, third
	/// star), so the array needs at least 78 entries. A shorter array, or a null entry, makes
	/// Update throw at the first level whose saved score is 1, 2 or 3 and whose slot is missing.
	/// </summary>
	public GameObject[] StarsArrays;

	/// <summary>
	/// Nothing is prepared here: stars begin in whatever active state the scene gives them, and
	/// Update corrects them from the first frame.
	/// </summary>
	void Start () 
	{


	}
	
	// Update is called once per frame
	void Update () 
	{
		////////////////LEvel 1
		if (PlayerPrefs.GetInt("LevelKey1") == 1)

		{
			// Level 1 with a score of 1 lights slot 0 only. A missing key reads as 0 through
			// GetInt's default, and 0 or anything above 3 matches none of the three branches. In
			// that case the level's stars keep their previous state instead of being hidden.
			StarsArrays[0].SetActive (true);
			StarsArrays[1].SetActive (false);
			StarsArrays[2].SetActive (false);

		}
		else if (PlayerPrefs.GetInt("LevelKey1") == 2)

		{
			// A score of 2 lights the first two slots and explicitly clears the third, so a
			// lowered saved score also dims a star.
			StarsArrays[0].SetActive (true);
			StarsArrays[1].SetActive (true);
			StarsArrays[2].SetActive (false);

		}
		else if (PlayerPrefs.GetInt("LevelKey1") == 3)

		{
			// A score of 3 lights all three slots of level 1.
			StarsArrays[0].SetActive (true);
			StarsArrays[1].SetActive (true);
			StarsArrays[2].SetActive (true);

		}
		//////////////Leel 2
		if (PlayerPrefs.GetInt("LevelKey2") == 1)

		{
			// Level 2 starts at slot 3 = 3 × (2 − 1). Each level has its own separate if chain, so
			// every level is checked every frame whatever the others hold.
			StarsArrays[3].SetActive (true);
			StarsArrays[4].SetActive(false);
			StarsArrays[5].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey2") == 2)

		{
			// For level 2, a score of 2 lights slots 3 and 4 and clears slot 5.
			StarsArrays[3].SetActive (true);
			StarsArrays[4].SetActive(true);
			StarsArrays[5].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey2") == 3)

		{
			// A score of 3 lights slots 3, 4 and 5.
			StarsArrays[3].SetActive (true);
			StarsArrays[4].SetActive(true);
			StarsArrays[5].SetActive(true);

		}
		//////////////Leel 3
		if (PlayerPrefs.GetInt("LevelKey3") == 1)

		{
			// Level 3 owns slots 6 to 8, since 3 × (3 − 1) = 6. A score of 1 leaves only slot 6
			// lit.
			StarsArrays[6].SetActive (true);
			StarsArrays[7].SetActive(false);
			StarsArrays[8].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey3") == 2)

		{
			// A score of 2 on level 3 lights slots 6 and 7.
			StarsArrays[6].SetActive (true);
			StarsArrays[7].SetActive(true);
			StarsArrays[8].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey3") == 3)

		{
			StarsArrays[6].SetActive (true);
			StarsArrays[7].SetActive(true);
			StarsArrays[8].SetActive(true);

		}
		//////////////Leel 4
		if (PlayerPrefs.GetInt("LevelKey4") == 1)

		{
			// Level 4 maps to slots 9, 10 and 11 (3 × 3 = 9), read from the key LevelKey4.
			StarsArrays[9].SetActive (true);
			StarsArrays[10].SetActive(false);
			StarsArrays[11].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey4") == 2)

		{
			StarsArrays[9].SetActive (true);
			StarsArrays[10].SetActive(true);
			StarsArrays[11].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey4") == 3)

		{
			StarsArrays[9].SetActive (true);
			StarsArrays[10].SetActive(true);
			StarsArrays[11].SetActive(true);

		}
		//////////////Leel 5
		if (PlayerPrefs.GetInt("LevelKey5") == 1)

		{
			// Level 5 maps to slots 12 to 14. Each of these branches sets all three slots, so once
			// the score is 1 to 3 the result does not depend on earlier frames.
			StarsArrays[12].SetActive (true);
			StarsArrays[13].SetActive(false);
			StarsArrays[14].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey5") == 2)

		{
			StarsArrays[12].SetActive (true);
			StarsArrays[13].SetActive(true);
			StarsArrays[14].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey5") == 3)

		{
			StarsArrays[12].SetActive (true);
			StarsArrays[13].SetActive(true);
			StarsArrays[14].SetActive(true);

		}
		//////////////Leel 6
		if (PlayerPrefs.GetInt("LevelKey6") == 1)

		{
			// Level 6: slots 15 to 17 (3 × 5 = 15).
			StarsArrays[15].SetActive (true);
			StarsArrays[16].SetActive(false);
			StarsArrays[17].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey6") == 2)

		{
			StarsArrays[15].SetActive (true);
			StarsArrays[16].SetActive(true);
			StarsArrays[17].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey6") == 3)

		{
			StarsArrays[15].SetActive (true);
			StarsArrays[16].SetActive(true);
			StarsArrays[17].SetActive(true);

		}
		//////////////Leel 7
		if (PlayerPrefs.GetInt("LevelKey7") == 1)

		{
			// Level 7: slots 18 to 20, from LevelKey7.
			StarsArrays[18].SetActive (true);
			StarsArrays[19].SetActive(false);
			StarsArrays[20].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey7") == 2)

		{
			StarsArrays[18].SetActive (true);
			StarsArrays[19].SetActive(true);
			StarsArrays[20].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey7") == 3)

		{
			StarsArrays[18].SetActive (true);
			StarsArrays[19].SetActive(true);
			StarsArrays[20].SetActive(true);

		}
		//////////////Leel 8
		if (PlayerPrefs.GetInt("LevelKey8") == 1)

		{
			// Level 8: slots 21 to 23, from LevelKey8.
			StarsArrays[21].SetActive (true);
			StarsArrays[22].SetActive(false);
			StarsArrays[23].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey8") == 2)

		{
			StarsArrays[21].SetActive (true);
			StarsArrays[22].SetActive(true);
			StarsArrays[23].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey8") == 3)

		{
			StarsArrays[21].SetActive (true);
			StarsArrays[22].SetActive(true);
			StarsArrays[23].SetActive(true);

		}
		//////////////Leel 9
		if (PlayerPrefs.GetInt("LevelKey9") == 1)

		{
			// Level 9: slots 24 to 26 (3 × 8 = 24).
			StarsArrays[24].SetActive (true);
			StarsArrays[25].SetActive(false);
			StarsArrays[26].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey9") == 2)

		{
			StarsArrays[24].SetActive (true);
			StarsArrays[25].SetActive(true);
			StarsArrays[26].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey9") == 3)

		{
			StarsArrays[24].SetActive (true);
			StarsArrays[25].SetActive(true);
			StarsArrays[26].SetActive(true);

		}
		//////////////Leel 10
		if (PlayerPrefs.GetInt("LevelKey10") == 1)

		{
			// Level 10: slots 27 to 29 (3 × 9 = 27).
			StarsArrays[27].SetActive (true);
			StarsArrays[28].SetActive(false);
			StarsArrays[29].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey10") == 2)

		{
			StarsArrays[27].SetActive (true);
			StarsArrays[28].SetActive(true);
			StarsArrays[29].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey10") == 3)

		{
			StarsArrays[27].SetActive (true);
			StarsArrays[28].SetActive(true);
			StarsArrays[29].SetActive(true);

		}
		//////////////Leel 11
		if (PlayerPrefs.GetInt("LevelKey11") == 1)

		{
			// Level 11: slots 30 to 32.
			StarsArrays[30].SetActive (true);
			StarsArrays[31].SetActive(false);
			StarsArrays[32].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey11") == 2)

		{
			StarsArrays[30].SetActive (true);
			StarsArrays[31].SetActive(true);
			StarsArrays[32].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey11") == 3)

		{
			StarsArrays[30].SetActive (true);
			StarsArrays[31].SetActive(true);
			StarsArrays[32].SetActive(true);

		}
		//////////////Leel 12
		if (PlayerPrefs.GetInt("LevelKey12") == 1)

		{
			// Level 12: slots 33 to 35 (3 × 11 = 33).
			StarsArrays[33].SetActive (true);
			StarsArrays[34].SetActive(false);
			StarsArrays[35].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey12") == 2)

		{
			StarsArrays[33].SetActive (true);
			StarsArrays[34].SetActive(true);
			StarsArrays[35].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey12") == 3)

		{
			StarsArrays[33].SetActive (true);
			StarsArrays[34].SetActive(true);
			StarsArrays[35].SetActive(true);

		}
		//////////////Leel 13
		if (PlayerPrefs.GetInt("LevelKey13") == 1)

		{
			// Level 13: slots 36 to 38 (3 × 12 = 36).
			StarsArrays[36].SetActive (true);
			StarsArrays[37].SetActive(false);
			StarsArrays[38].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey13") == 2)

		{
			StarsArrays[36].SetActive (true);
			StarsArrays[37].SetActive(true);
			StarsArrays[38].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey13") == 3)

		{
			StarsArrays[36].SetActive (true);
			StarsArrays[37].SetActive(true);
			StarsArrays[38].SetActive(true);

		}
		//////////////Leel 14
		if (PlayerPrefs.GetInt("LevelKey14") == 1)

		{
			// Level 14: slots 39 to 41.
			StarsArrays[39].SetActive (true);
			StarsArrays[40].SetActive(false);
			StarsArrays[41].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey14") == 2)

		{
			StarsArrays[39].SetActive (true);
			StarsArrays[40].SetActive(true);
			StarsArrays[41].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey14") == 3)

		{
			StarsArrays[39].SetActive (true);
			StarsArrays[40].SetActive(true);
			StarsArrays[41].SetActive(true);

		}
		//////////////Leel 15
		if (PlayerPrefs.GetInt("LevelKey15") == 1)

		{
			// Level 15: slots 42 to 44 (3 × 14 = 42).
			StarsArrays[42].SetActive (true);
			StarsArrays[43].SetActive(false);
			StarsArrays[44].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey15") == 2)

		{
			StarsArrays[42].SetActive (true);
			StarsArrays[43].SetActive(true);
			StarsArrays[44].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey15") == 3)

		{
			StarsArrays[42].SetActive (true);
			StarsArrays[43].SetActive(true);
			StarsArrays[44].SetActive(true);

		}
		//////////////Leel 16
		if (PlayerPrefs.GetInt("LevelKey16") == 1)

		{
			// Level 16: slots 45 to 47 (3 × 15 = 45).
			StarsArrays[45].SetActive (true);
			StarsArrays[46].SetActive(false);
			StarsArrays[47].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey16") == 2)

		{
			StarsArrays[45].SetActive (true);
			StarsArrays[46].SetActive(true);
			StarsArrays[47].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey16") == 3)

		{
			StarsArrays[45].SetActive (true);
			StarsArrays[46].SetActive(true);
			StarsArrays[47].SetActive(true);

		}
		//////////////Leel 17
		if (PlayerPrefs.GetInt("LevelKey17") == 1)

		{
			// Level 17: slots 48 to 50.
			StarsArrays[48].SetActive (true);
			StarsArrays[49].SetActive(false);
			StarsArrays[50].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey17") == 2)

		{
			StarsArrays[48].SetActive (true);
			StarsArrays[49].SetActive(true);
			StarsArrays[50].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey17") == 3)

		{
			StarsArrays[48].SetActive (true);
			StarsArrays[49].SetActive(true);
			StarsArrays[50].SetActive(true);

		}
		//////////////Leel 18
		if (PlayerPrefs.GetInt("LevelKey18") == 1)

		{
			// Level 18: slots 51 to 53 (3 × 17 = 51).
			StarsArrays[51].SetActive (true);
			StarsArrays[52].SetActive(false);
			StarsArrays[53].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey18") == 2)

		{
			StarsArrays[51].SetActive (true);
			StarsArrays[52].SetActive(true);
			StarsArrays[53].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey18") == 3)

		{
			StarsArrays[51].SetActive (true);
			StarsArrays[52].SetActive(true);
			StarsArrays[53].SetActive(true);

		}
		//////////////Leel 19
		if (PlayerPrefs.GetInt("LevelKey19") == 1)

		{
			// Level 19: slots 54 to 56 (3 × 18 = 54).
			StarsArrays[54].SetActive (true);
			StarsArrays[55].SetActive(false);
			StarsArrays[56].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey19") == 2)

		{
			StarsArrays[54].SetActive (true);
			StarsArrays[55].SetActive(true);
			StarsArrays[56].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey19") == 3)

		{
			StarsArrays[54].SetActive (true);
			StarsArrays[55].SetActive(true);
			StarsArrays[56].SetActive(true);

		}
		//////////////Leel 20
		if (PlayerPrefs.GetInt("LevelKey20") == 1)

		{
			// Level 20: slots 57 to 59.
			StarsArrays[57].SetActive (true);
			StarsArrays[58].SetActive(false);
			StarsArrays[59].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey20") == 2)

		{
			StarsArrays[57].SetActive (true);
			StarsArrays[58].SetActive(true);
			StarsArrays[59].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey20") == 3)

		{
			StarsArrays[57].SetActive (true);
			StarsArrays[58].SetActive(true);
			StarsArrays[59].SetActive(true);

		}
		//////////////Leel 21
		if (PlayerPrefs.GetInt("LevelKey21") == 1)

		{
			// Level 21: slots 60 to 62 (3 × 20 = 60).
			StarsArrays[60].SetActive (true);
			StarsArrays[61].SetActive(false);
			StarsArrays[62].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey21") == 2)

		{
			StarsArrays[60].SetActive (true);
			StarsArrays[61].SetActive(true);
			StarsArrays[62].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey21") == 3)

		{
			StarsArrays[60].SetActive (true);
			StarsArrays[61].SetActive(true);
			StarsArrays[62].SetActive(true);

		}
		//////////////Leel 22
		if (PlayerPrefs.GetInt("LevelKey22") == 1)

		{
			// Level 22: slots 63 to 65 (3 × 21 = 63).
			StarsArrays[63].SetActive (true);
			StarsArrays[64].SetActive(false);
			StarsArrays[65].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey22") == 2)

		{
			StarsArrays[63].SetActive (true);
			StarsArrays[64].SetActive(true);
			StarsArrays[65].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey22") == 3)

		{
			StarsArrays[63].SetActive (true);
			StarsArrays[64].SetActive(true);
			StarsArrays[65].SetActive(true);

		}
		//////////////Leel 23
		if (PlayerPrefs.GetInt("LevelKey23") == 1)

		{
			// Level 23: slots 66 to 68.
			StarsArrays[66].SetActive (true);
			StarsArrays[67].SetActive(false);
			StarsArrays[68].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey23") == 2)

		{
			StarsArrays[66].SetActive (true);
			StarsArrays[67].SetActive(true);
			StarsArrays[68].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey23") == 3)

		{
			StarsArrays[66].SetActive (true);
			StarsArrays[67].SetActive(true);
			StarsArrays[68].SetActive(true);

		}
		//////////////Leel 24
		if (PlayerPrefs.GetInt("LevelKey24") == 1)

		{
			// Level 24: slots 69 to 71 (3 × 23 = 69).
			StarsArrays[69].SetActive (true);
			StarsArrays[70].SetActive(false);
			StarsArrays[71].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey24") == 2)

		{
			StarsArrays[69].SetActive (true);
			StarsArrays[70].SetActive(true);
			StarsArrays[71].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey24") == 3)

		{
			StarsArrays[69].SetActive (true);
			StarsArrays[70].SetActive(true);
			StarsArrays[71].SetActive(true);

		}
		//////////////Leel 25
		if (PlayerPrefs.GetInt("LevelKey25") == 1)

		{
			// Level 25: slots 72 to 74 (3 × 24 = 72).
			StarsArrays[72].SetActive (true);
			StarsArrays[73].SetActive(false);
			StarsArrays[74].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey25") == 2)

		{
			StarsArrays[72].SetActive (true);
			StarsArrays[73].SetActive(true);
			StarsArrays[74].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey25") == 3)

		{
			StarsArrays[72].SetActive (true);
			StarsArrays[73].SetActive(true);
			StarsArrays[74].SetActive(true);

		}
		//////////////Leel 26
		if (PlayerPrefs.GetInt("LevelKey26") == 1)

		{
			// Level 26, the last key read: slots 75 to 77.
			StarsArrays[75].SetActive (true);
			StarsArrays[76].SetActive(false);
			StarsArrays[77].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey26") == 2)

		{
			StarsArrays[75].SetActive (true);
			StarsArrays[76].SetActive(true);
			StarsArrays[77].SetActive(false);

		}
		else if (PlayerPrefs.GetInt("LevelKey26") == 3)

		{
			// A score of 3 on level 26 turns on slot 77, the highest index Update uses, which sets
			// the 78-entry minimum for StarsArrays.
			StarsArrays[75].SetActive (true);
			StarsArrays[76].SetActive(true);
			StarsArrays[77].SetActive(true);

		}



	}
}
