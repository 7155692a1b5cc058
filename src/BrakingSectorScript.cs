using UnityEngine; 

/// <summary>
/// A trigger zone that slows down AI cars. While a car tagged "AI" stays inside and is going at
/// least 20 and at least minCarSpeed, the zone sets inSector and applies maxBreakTorque to the rear
/// wheels; AICarScript.move then leaves the torque alone. Below 20, or on leaving the zone,
/// everything is released.
/// </summary>
public class BrakingSectorScript : MonoBehaviour {

public float maxBreakTorque;

public float minCarSpeed;
	
void OnTriggerStay(Collider other)
{
	if (other.tag == "AI")
	{
		if (other.transform.GetComponent<AICarScript>().currentSpeed >= 20)
        {
			float currentSpeed = other.transform.GetComponent<AICarScript>().currentSpeed;
		
			// A car going at least 20 but below minCarSpeed is left in whatever state it already
			// had.
			if(currentSpeed >= minCarSpeed)
			{				
				other.transform.GetComponent<AICarScript>().inSector = true;
				other.transform.GetComponent<AICarScript>().wheelRR.brakeTorque = maxBreakTorque;
				other.transform.GetComponent<AICarScript>().wheelRL.brakeTorque = maxBreakTorque;
				other.transform.GetComponent<AICarScript>().isBreaking = true;
			}
        }else
        {
			other.transform.GetComponent<AICarScript>().inSector = false;
			other.transform.GetComponent<AICarScript>().wheelRR.brakeTorque = 0;
			other.transform.GetComponent<AICarScript>().wheelRL.brakeTorque = 0; 
			other.transform.GetComponent<AICarScript>().isBreaking = false;
        }			
		
	}
}

void OnTriggerExit(Collider other)
{
	if (other.tag == "AI")
	{
		other.transform.GetComponent<AICarScript>().inSector = false;
		other.transform.GetComponent<AICarScript>().wheelRR.brakeTorque = 0;
		other.transform.GetComponent<AICarScript>().wheelRL.brakeTorque = 0; 
		other.transform.GetComponent<AICarScript>().isBreaking = false;
	}
}

}
