/*
 * Trigger zone that sets each AI-tagged car's maxTorque to Torque on entry and restores that car's
 * earlier value on exit, while the dictionary holds one saved value for each car inside.
 */
using UnityEngine;
using System.Collections.Generic;

public class TorqueAdjusment : MonoBehaviour {

	public float Torque;
	Dictionary<AICarScript, float> DefaultTorque = new Dictionary<AICarScript, float>();

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="AI" && col.transform.GetComponent<AICarScript>()!= null)
		{
			// Saved on a car's first entry so OnTriggerExit can put back its own torque.
			if(!DefaultTorque.ContainsKey(col.transform.GetComponent<AICarScript>()))
				DefaultTorque[col.transform.GetComponent<AICarScript>()]=col.transform.GetComponent<AICarScript>().maxTorque;
			col.transform.GetComponent<AICarScript>().maxTorque=Torque;
		}
	}

	void OnTriggerExit(Collider col)
	{
		// The ContainsKey check skips an exit with no recorded entry and leaves that car
		// unchanged.
		if(col.gameObject.tag=="AI" && col.transform.GetComponent<AICarScript>()!= null && DefaultTorque.ContainsKey(col.transform.GetComponent<AICarScript>()))
		{
			col.transform.GetComponent<AICarScript>().maxTorque=DefaultTorque[col.transform.GetComponent<AICarScript>()];
			// Removing the entry lets a later re-entry save a fresh default.
			DefaultTorque.Remove(col.transform.GetComponent<AICarScript>());
				
		}
	}
}
