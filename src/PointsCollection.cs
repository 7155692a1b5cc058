/*
 * Holds the checkpoint list, cameras and completion objects that each PointCollision reads through
 * its parent, and resets the shared static progress. Awake saves the scene name for restarts and
 * resets the statics; Start points Object at the first checkpoint.
 */
using UnityEngine;

public class PointsCollection : MonoBehaviour {


	public GameObject[] Points;
	public static int Index;
	public static bool Brake;
	public GameObject LevelComplete;
	
	public GameObject Car1Cam1;
	public GameObject Car1Cam2;
	public GameObject Car1Cam3;

	public GameObject Car2Cam1;
	public GameObject Car2Cam2;
	public GameObject Car2Cam3;


	public GameObject Car3Cam1;
	public GameObject Car3Cam2;
	public GameObject Car3Cam3;

	public GameObject[] DisableObject_WhenLevelCompletes;

    public static GameObject Object=null;
	void Awake()
	{
        PlayerPrefs.SetString("RestartLevelName", Application.loadedLevelName);
        
		// Static fields keep their values across scene loads, so without this reset a reloaded
		// level would resume the old checkpoint index.
		Brake = false;
		Index = 0;
		    
	
	}


    void Start()
    {
      
        Object= Points[0];
        
    }
    
    void OnTriggerEnter(Collider col)
    {
      print(col.gameObject.name);
    }


    void OnCollisionEnter(Collision col)
    {
          print(col.gameObject.name);


    }


   

	}
