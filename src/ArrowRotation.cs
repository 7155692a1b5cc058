using UnityEngine;

/// <summary>
/// Guide arrow turning toward the current checkpoint, PointsCollection.Object.
/// </summary>
public class ArrowRotation : MonoBehaviour {

	public static GameObject ArrowGameObject;

	void Awake () {
		ArrowGameObject = gameObject;
	}

	void Update () {
		if(PointsCollection.Object != null)
		{
			transform.LookAt(PointsCollection.Object.transform);
		}
	}
}
