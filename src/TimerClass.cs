/*
 * Runs the stage countdown. Awake picks the starting seconds from LevelSelected, and Start
 * schedules decreaseTimeRemaining to remove one second each second. Update shows the remaining
 * time as m:ss on this object's GUIText. Once time reaches zero, Update hides the listed objects,
 * raises the static TimerOver, saves the scene name for restart and enables FadeScript.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TimerClass : MonoBehaviour {

	private float time;

	private int minutes;
	private int seconds;
	public static bool TimerOver = false;
	private string now;
	public static bool PackageIsDropped;
	int TotalPackage;
	public GameObject[] GameObjectWhichYouWantToDisable;

	// Use this for initialization
    void Awake()
    {
      
        
		// Any LevelSelected outside 1 to 15, including a missing key, leaves time at its default
		// of 0, so Update ends the stage on its first frame.
		if(PlayerPrefs.GetInt("LevelSelected")==1)
		{
			time=120;
		}
        if(PlayerPrefs.GetInt("LevelSelected")==2)
		{
			
			time=260;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 3)
		{
			time=380;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 4)
		{
			time=370;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 5)
		{
			time=400;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 6)
        {
            time = 610;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 7)
        {
            time = 720;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 8)
        {
            time = 740;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 9)
        {
            time = 760;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 10)
        {
            time = 220;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 11)
		{
			time=210;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 12)
		{
			time=120;
		}
        if (PlayerPrefs.GetInt("LevelSelected") == 13)
        {
            time = 260;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 14)
        {
            time = 280;
        }
        if (PlayerPrefs.GetInt("LevelSelected") == 15)
        {
            time = 300;
        }
        // FadeScript stays off until the countdown runs out. This object must carry both a
        // FadeScript and a GUIText.
        GetComponent<FadeScript>().enabled = false;

	}
	void Start () {
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		// The first tick comes one second after Start, then one every second.
		InvokeRepeating("decreaseTimeRemaining",1,1);

       

	}
	
	// Update is called once per frame
	void Update () {


        
        // Exact comparison works because time starts at a whole number and only drops by 1,
        // stopping at 0. This block runs again on every frame while time stays at 0.
        if (time == 0)
        {
            for (int i = 0; i < GameObjectWhichYouWantToDisable.Length; i++)
            {
                GameObjectWhichYouWantToDisable[i].SetActive(false);


            }
            TimerOver = true;

                    PlayerPrefs.SetString("RestartLevelName",Application.loadedLevelName);

               
                    GetComponent<FadeScript>().enabled = true;


            
        }




        minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		// For time 130, minutes is 2 and seconds is 10, giving "2:10". The {1:00} format pads
		// seconds to two digits, so 65 shows as "1:05".
		now = string.Format("{0:0}:{1:00}", minutes, seconds);
		
		transform.gameObject.GetComponent<GUIText> ().text = now;

	
	}

	 void decreaseTimeRemaining () {
		// The countdown stops at zero, where Update ends the stage.
		if (time > 0)
			time--;
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		now = string.Format("{0:0}:{1:00}", minutes, seconds);
		

	}




}
