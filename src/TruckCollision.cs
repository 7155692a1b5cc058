using UnityEngine;

public class TruckCollision : MonoBehaviour {
	
	void OnCollisionEnter(Collision col)
	{
		print (col.gameObject.tag);
		if(col.gameObject.tag=="AI")
		{
			// Stops player control at once, then shows the game-over screen two seconds later.
			transform.parent.parent.GetComponent<RCCCarControllerV2>().enabled=false;
			// "func" must match the method name below, because Invoke looks it up by string.
			Invoke ("func",2);
		}
		
	}

	void func()
	{
		RCCCarControllerV2.GameOver.SetActive(true);
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		print(col.gameObject.tag);
		
	}
	
}
