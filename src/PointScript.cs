using UnityEngine;

/// <summary>
/// Holds the checkpoint sequence, the dummy bikes that are shown as checkpoints are passed, and the
/// objects to turn off at the finish. Awake resets the shared Index, shows only the first point and
/// hides every dummy.
/// </summary>
public class PointScript : MonoBehaviour
{
	public GameObject[] Points;
    public GameObject[] DummyBikes;
    public GameObject[] GameObjectWhichYouWantToDisable;
    public static int Index = 0;
	
	void Awake()
	{
		Index =0;
		for(int i=0;i<Points.Length;i++)
		{
			if(i == 0){
				Points[i].gameObject.SetActive(true);
			}
			else{
				Points[i].gameObject.SetActive(false);
			}
		}
        for (int i = 0; i < DummyBikes.Length; i++)
        {
            DummyBikes[i].gameObject.SetActive(false);
        }
    }
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
