/*
 * On level 1, turns on only the first playable bike and hides its dummy. Every other bike is
 * swapped for its dummy, except one named "Truck", which stays active with its controller turned
 * off. Index starts at 0 for PointBikeCollision to move forward.
 */
using UnityEngine;

public class BikeEnableDisable : MonoBehaviour
{
    public int LevelNo = 1;
	public GameObject[] Bikes;
	public GameObject[] DummyBikes;
	public static int Index = 0;

	void Awake()
	{	
		Index = 0;
		for(int i=0;i<Bikes.Length;i++)
		{
            
			if(LevelNo == 1)
			{
				
				if(i == 0)
				{
					
					DummyBikes[i].gameObject.SetActive(false);
					Bikes[i].gameObject.SetActive(true);
				}
                else if (Bikes[i].gameObject.name != "Truck")
                {
                    Bikes[i].gameObject.SetActive(false);
                    DummyBikes[i].gameObject.SetActive(true);
                }
                else
                {
                    Bikes[i].GetComponent<RCCCarControllerV2>().enabled = false;
                }
			}
		}
	}
}
