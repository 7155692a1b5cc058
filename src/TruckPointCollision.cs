/*
 * When an object named "Body" enters, hides CanvasGameObject if one is assigned and applies full
 * brake and handbrake on the RCCCarControllerV2 two parents above Body. It then enables FadeScript
 * on this object.
 */
using UnityEngine;

public class TruckPointCollision : MonoBehaviour {

	public GameObject CanvasGameObject;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Body")
		{
			if(CanvasGameObject!=null)
			{
			
				CanvasGameObject.SetActive(false);


			}
			col.transform.parent.parent.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
			
			col.transform.parent.parent.GetComponent<RCCCarControllerV2>().handbrakeInput = 1f;
			GetComponent<FadeScript>().enabled = true;

		}
	}
}
