/*
 * When an object named "Body" enters this trigger, every listed stone stops being kinematic and
 * starts using gravity, so physics takes over their motion. Each stone needs a Rigidbody.
 */
using UnityEngine;

public class StonesEnable : MonoBehaviour {
    public GameObject[] Stones;
	
	
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Body")
        {
            for (int i = 0; i < Stones.Length; i++)
            {
                Stones[i].gameObject.GetComponent<Rigidbody>().isKinematic = false;
                                   Stones[i].gameObject.GetComponent<Rigidbody>().useGravity= true;


            }
            
        }
	}
}
