/*
 * Copies the Tyre object's world rotation onto this object every frame.
 */
using UnityEngine;

public class TyreRotation : MonoBehaviour {

public GameObject Tyre;
	
	void Start () {
	
	}
	
	void Update () {

		gameObject.transform.rotation = Tyre.transform.rotation;
			
	}
}
