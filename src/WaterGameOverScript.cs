/*
 * When an object named Body enters this trigger, plays a splash sound and water-drop particles at
 * its position, disables its box collider and turns on this object's fade.
 */
using UnityEngine;

public class WaterGameOverScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{

		if(col.gameObject.name=="Body")
		{
		
		SoundEffectsHelper.Instance.WaterSplashSoundEffect();
		
		ParticleScript.Instance.WaterDropEffectMethod(col.transform.position);
			col.GetComponent<BoxCollider>().enabled=false;
		GetComponent<FadeScript>().enabled=true;
		
		}
	}
	
}
