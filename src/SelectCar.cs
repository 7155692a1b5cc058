/*
 * Unlocks and picks a car from a menu button. Start writes the Car2 and Car3 unlock flags once
 * coins reach 1000 and 2000. A click on this GUITexture reads
 * Button_Which_Show_Car_OneByOne.CounterForCar to choose car 1, 2 or 3. An unlocked choice is
 * stored in the static SelectedCar and the scene named "level" is loaded; a locked one shows
 * LockText instead.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {


	public GameObject LockText;
	public static int SelectedCar;

	// Use this for initialization
	void Start () {


		if(PlayerPrefs.GetInt("Coins") >= 1000)
		{
		
			// Flags are only ever set to 1 here and never cleared, so a car stays unlocked if
			// coins later drop.
			PlayerPrefs.SetInt("Car2",1);
		}

		if(PlayerPrefs.GetInt("Coins") >= 2000)
		{
			
			PlayerPrefs.SetInt("Car3",1);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
		
	
			if(GetComponent<GUITexture>().HitTest (Input.mousePosition))
			{
				if(Button_Which_Show_Car_OneByOne.CounterForCar==0)
				{
					PlayerPrefs.SetInt("Car1",1);
					SelectedCar = 1;
					Application.LoadLevel("level");
				}


				else if(Button_Which_Show_Car_OneByOne .CounterForCar==1)
				{
					if(PlayerPrefs.GetInt("Car2")!=0)
					{
						PlayerPrefs.SetInt("Car2",1);
						SelectedCar=2;
						Application.LoadLevel("level");
					}
					else
					{
						LockText.gameObject.SetActive(true);
						LockText.GetComponent<GUIText>().text = "Unlock When You Have 1000 Coins";
						print ("Car is locked");
					}
				}

				else if(Button_Which_Show_Car_OneByOne .CounterForCar==2)
				{
					if(PlayerPrefs.GetInt("Car3")!=0)
					{
						PlayerPrefs.SetInt("Car3",1);
						SelectedCar=3;
						Application.LoadLevel("level");
					}
					else
					{
						LockText.gameObject.SetActive(true);
						LockText.GetComponent<GUIText>().text = "Unlock When You Have 2000 Coins";
						print ("Car is locked");
					}
				}

			}
		
		}

	}
}
