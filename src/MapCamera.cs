using UnityEngine;

/// <summary>
/// Map camera kept Height above the active object tagged "Player"; ActiveMap picks it anew after a
/// bike swap.
/// </summary>
public class MapCamera : MonoBehaviour {

	public float Height = 50f;
	static Transform Target;

	void Start () {
		ActiveMap();
	}

	public static void ActiveMap () {
		Target = GameObject.FindWithTag("Player").transform;
	}

	void Update () {
		transform.position = Target.position + Vector3.up * Height;
	}
}
