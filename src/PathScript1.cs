/*
 * Draws the waypoint route in the editor: a line between each pair of consecutive transforms and a
 * small wire sphere at each point after the first.
 */
using UnityEngine;

public class PathScript1 : MonoBehaviour 
{

	private Transform[] path;

	private Color RayColor = Color.white;


    void OnDrawGizmos()
	{
		Gizmos.color = this.RayColor;

		Transform[] potentialPath = GetComponentsInChildren<Transform>();
		
		
		// Index 0 is this object's own transform, so the first line drawn starts at the parent and
		// goes to the first waypoint.
		path = GetComponentsInChildren<Transform>();
		
		int counter = 0;
		
		foreach(Transform potentialPoints in potentialPath)
		{
			if(potentialPoints != this.transform) 
			{
				path[counter] = potentialPoints;
			}
			counter++;
		}
		
		for(int i = 0; i < path.Length; i ++)
		{
			Vector3 pos = path[i].position;
			
			if(i > 0)
			{
				Vector3 prevPos = path[i-1].position;
				Gizmos.DrawLine(prevPos, pos);
				Gizmos.DrawWireSphere(pos, 0.3f);
			}
		}
	}
}
