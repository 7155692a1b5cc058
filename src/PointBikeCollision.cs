using UnityEngine;

/// <summary>
/// A checkpoint trigger. When the Player enters, it hides this point, shows its dummy bike, turns
/// on the next point and opens the map after 0.3 s. At the last point it starts the fade instead
/// and turns off the listed objects. It also hands control to the next bike through the
/// BikeEnableDisable found three parents above the collider.
/// </summary>
public class PointBikeCollision : MonoBehaviour
{
	private int index;
    private int BikeIndex;
	
	void Awake()
	{
		
	}

void OnTriggerEnter(Collider col)
{
	if(col.gameObject.tag == "Player"){
	
		// The static indices are shared, so every checkpoint continues from the progress left by
		// the one before.
		index =  PointScript.Index;
        BikeIndex = BikeEnableDisable.Index;
		// Example: with 3 points, index 1 moves on to point 2, and index 2 goes to the final
		// branch.
		if(index < transform.parent.GetComponent<PointScript>().Points.Length-1)
		{
			Invoke("Active", 0.3f);

			transform.parent.GetComponent<PointScript>().Points[index].gameObject.SetActive(false);
            transform.parent.GetComponent<PointScript>().DummyBikes[index].gameObject.SetActive(true);

            // The pre-increment turns on the next point, and the new index is written back to the
            // shared static.
            transform.parent.GetComponent<PointScript>().Points[++index].gameObject.SetActive(true);



            PointScript.Index =index;
		}


		else{

            // FadeScript is optional, so the fade starts only where one is attached.
            if (GetComponent<FadeScript>() != null)
            {
                GetComponent<FadeScript>().enabled = true;
            }            
            transform.parent.GetComponent<PointScript>().DummyBikes[index].gameObject.SetActive(true);
            for (int i = 0; i < transform.parent.GetComponent<PointScript>().GameObjectWhichYouWantToDisable.Length; i++)
            {
                transform.parent.GetComponent<PointScript>().GameObjectWhichYouWantToDisable[i].SetActive(false);

            }
        }

        if (BikeIndex < col.transform.parent.parent.parent.GetComponent<BikeEnableDisable>().Bikes.Length - 1)
        {
            col.transform.parent.parent.parent.GetComponent<BikeEnableDisable>().Bikes[BikeIndex].gameObject.SetActive(false);

            // The pre-increment reads Bikes[BikeIndex + 1]; the last bike goes to the else branch.
            col.transform.parent.parent.parent.GetComponent<BikeEnableDisable>().Bikes[++BikeIndex].gameObject.SetActive(true);
            col.transform.parent.parent.parent.GetComponent<BikeEnableDisable>().DummyBikes[BikeIndex].gameObject.SetActive(false);
            BikeEnableDisable.Index = BikeIndex;
        }
        else
        {

            transform.parent.parent.GetComponent<BikeEnableDisable>().Bikes[BikeIndex].gameObject.SetActive(false);
        }
	}
  }	
	
	void Active()
	{
		MapCamera.ActiveMap();
	}
}
