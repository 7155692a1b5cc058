using UnityEngine;

/// <summary>
/// Off in the scene; once the last checkpoint turns it on, orbits the camera around Target, facing it.
/// </summary>
public class CameraRotation : MonoBehaviour {

	public Transform Target;
	public float Speed = 20f;

	void Update () {
		transform.RotateAround(Target.position, Vector3.up, Speed * Time.deltaTime);
		transform.LookAt(Target);
	}
}
