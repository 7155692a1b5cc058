using UnityEngine;

public class TruckCollision : MonoBehaviour {
	
	void OnCollisionEnter(Collision col)
	{
		print (col.gameObject.tag);
		if(col.gameObject.tag=="AI")
		{
			// Stops player control at once, then shows the game-over screen two seconds later.
			transform.parent.parent.GetComponent<RCCCarControllerV2>().enabled=false;
			// "ShowGameOver" must match the method name below, because Invoke looks it up by string.
			Invoke ("ShowGameOver",2);
		}
		
	}

	void ShowGameOver()
	{
		RCCCarControllerV2.GameOver.SetActive(true);
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		print(col.gameObject.tag);
		
	}
	
}
