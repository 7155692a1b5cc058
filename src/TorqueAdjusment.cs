using UnityEngine;

/// <summary>
/// Lowers the top torque of AI cars inside this trigger and restores the saved value when they
/// leave.
/// </summary>
public class TorqueAdjusment : MonoBehaviour {

	public float Torque;
	float DefaultTorque;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="AI" && col.transform.GetComponent<AICarScript>()!= null)
		{
			// Saved on entry so OnTriggerExit can put back the car's own torque.
			DefaultTorque=col.transform.GetComponent<AICarScript>().maxTorque;
			col.transform.GetComponent<AICarScript>().maxTorque=Torque;
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag=="AI" && col.transform.GetComponent<AICarScript>()!= null)
		{
			col.transform.GetComponent<AICarScript>().maxTorque=DefaultTorque;
				
		}
	}
}
