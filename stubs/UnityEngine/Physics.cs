// Stand-in for the Unity engine: colliders and rigidbodies hold what the host sets, and a ray meets
// the axis-aligned boxes of enabled BoxColliders. Nothing moves by physics.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class WheelCollider : Collider
	{
		public float rpm, radius = 0.5f, motorTorque, brakeTorque, steerAngle, suspensionDistance = 0.3f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;
		public bool isKinematic, useGravity = true;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest box of an active object that the ray meets within maxDistance; a box that holds
		/// the origin is not hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			foreach (GameObject g in GameObject.scene)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !g.activeInHierarchy) continue;
				Vector3 c = g.transform.position + box.center;
				float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z }, dir = { d.x, d.y, d.z };
				float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
				// Slab test: the ray enters the box at the latest of the three entering distances.
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				int face = 0;
				for (int a = 0; a < 3; a++)
				{
					if (dir[a] == 0)
					{
						if (Math.Abs(o[a]) > half[a]) exit = -1;
						continue;
					}
					float t1 = (-half[a] - o[a]) / dir[a], t2 = (half[a] - o[a]) / dir[a];
					if (Math.Min(t1, t2) > enter) { enter = Math.Min(t1, t2); face = a; }
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter < 0 || enter > exit || enter > nearest) continue;
				nearest = enter;
				float[] n = new float[3];
				n[face] = -Math.Sign(dir[face]);
				hitInfo = new RaycastHit { point = origin + d * enter, normal = new Vector3(n[0], n[1], n[2]), transform = g.transform };
			}
			return hitInfo.transform != null;
		}
	}
}
