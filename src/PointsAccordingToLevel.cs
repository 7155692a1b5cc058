/*
 * Chooses which checkpoint set is live for the selected level. A saved LevelSelected value n from
 * 1 to 15 activates Level_Points[n-1] and deactivates every other entry. Before that, Awake hands
 * the GameOver object to static fields on the car and motorcycle controllers and hides it, so both
 * controllers reference the same object.
 */
using UnityEngine;

public class PointsAccordingToLevel : MonoBehaviour {


	/// <summary>
	/// Holds one entry per level, indexed by level number minus one. If it holds fewer entries than
	/// the selected level needs, that level's entry is never activated and all listed entries are
	/// turned off.
	/// </summary>
	public GameObject[] Level_Points;
	public GameObject GameOver;
	
	void Awake()
	{
		RCCCarControllerV2.GameOver = GameOver;
		RMCRealisticMotorcycleController.Gameover = GameOver;
		GameOver.SetActive (false);
		// Each block below compares against one level number, so at most one block acts. A value
		// of 0, a missing key (which reads as 0) or anything above 15 matches none of them,
		// leaving every entry in the active state set in the scene.
		if(PlayerPrefs.GetInt("LevelSelected") == 1)
		{
			// With Level_Points of length 5 and level 1, entry 0 is turned on and entries 1 to 4
			// are turned off.
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==0)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}


		if(PlayerPrefs.GetInt("LevelSelected") == 2)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==1)
				{
					Level_Points[i].SetActive(true);
					// Level 2 alone detaches the first child of its entry to the scene root. That
					// child keeps its world position but no longer follows its former parent's
					// active state. The entry must have at least one child, or GetChild throws.
					Level_Points[i].transform.GetChild(0).parent = null;
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}
		

		// Levels 3 to 15 repeat the level 1 pattern with the index shifted, so level n turns on
		// entry n-1.
		if(PlayerPrefs.GetInt("LevelSelected") == 3)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==2)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}


		if(PlayerPrefs.GetInt("LevelSelected") == 4)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==3)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}


		if(PlayerPrefs.GetInt("LevelSelected") == 5)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==4)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		if(PlayerPrefs.GetInt("LevelSelected") == 6)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==5)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}


        if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            for (int i = 0; i < Level_Points.Length; i++)
            {
                if (i == 6)
                {
                    Level_Points[i].SetActive(true);
                }
                else
                {
                    Level_Points[i].SetActive(false);
                }


            }
        }

		if(PlayerPrefs.GetInt("LevelSelected") == 8)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==7)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		if(PlayerPrefs.GetInt("LevelSelected") == 9)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==8)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		if(PlayerPrefs.GetInt("LevelSelected") == 10)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==9)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		if(PlayerPrefs.GetInt("LevelSelected") == 11)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==10)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}
		
		if(PlayerPrefs.GetInt("LevelSelected") == 12)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==11)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}


		if(PlayerPrefs.GetInt("LevelSelected") == 13)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==12)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		
		if(PlayerPrefs.GetInt("LevelSelected") == 14)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==13)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}

		if(PlayerPrefs.GetInt("LevelSelected") == 15)
		{
			for(int i = 0 ; i < Level_Points.Length ; i++)
			{
				if(i==14)
				{
					Level_Points[i].SetActive(true);
				}
				else{
					Level_Points[i].SetActive(false);
				}
				
				
			}
		}
	
	}
}
