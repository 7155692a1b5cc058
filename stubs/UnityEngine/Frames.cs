// Stand-in for the Unity engine, and no Unity class: plays the frames of the loaded scene as Unity's
// player loop would.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Frames
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeatRate;
		}

		internal static List<Invocation> invokes = new List<Invocation>();
		internal static double clock;

		/// <summary>
		/// Plays count frames of deltaTime seconds each: the Invokes that are due, then Awake for each
		/// component of an active object not yet woken, Start for each enabled behaviour not yet
		/// started, and Update for each enabled behaviour.
		/// </summary>
		public static void Play(float deltaTime, int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				Time.deltaTime = deltaTime;
				clock += deltaTime;
				foreach (Invocation i in invokes.ToArray())
				{
					// A small margin keeps float steps such as ten times 0.1 from missing a whole second.
					if (i.due > clock + 1e-4) continue;
					if (i.repeatRate > 0) i.due += i.repeatRate;
					else invokes.Remove(i);
					if (!i.target.gameObject.destroyed) i.target.Call(i.method);
				}
				Component[] all = GameObject.scene.SelectMany(g => g.components).ToArray();
				foreach (Component c in all.Where(c => !c.awoken))
				{
					if (!Live(c)) continue;
					c.awoken = true;
					c.Call("Awake");
				}
				Behaviour[] behaviours = all.OfType<Behaviour>().ToArray();
				foreach (Behaviour b in behaviours.Where(b => b.awoken && !b.started))
				{
					if (!Live(b) || !b.enabled) continue;
					b.started = true;
					b.Call("Start");
				}
				foreach (Behaviour b in behaviours)
				{
					if (Live(b) && b.enabled && b.started) b.Call("Update");
				}
				Input.wasDown = Input.GetMouseButton(0);
			}
		}

		static bool Live(Component c)
		{
			return !c.gameObject.destroyed && c.gameObject.activeInHierarchy;
		}
	}
}
