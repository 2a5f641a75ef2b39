// Stand-in for the part of the Unity engine that runs scripts, used by the host (the example program and
// the tests): the objects of the loaded scene and one frame of their behaviours.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Game time in seconds, which InvokeRepeating's calls fall due on.
		internal static double now;

		// Drops the scene's objects before another is built.
		public static void Clear()
		{
			objects.Clear();
		}

		// One frame of realSeconds: Start once before a behaviour's first Update, then Update, the repeating
		// calls that fall due, and OnGUI, each only while its object is on in the hierarchy.
		public static void Frame(float realSeconds)
		{
			Time.deltaTime = realSeconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && On(b)))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && On(b)))
				b.Call("Update");
			foreach (MonoBehaviour b in behaviours.Where(On))
			{
				for (int i = 0; i < b.invokes.Count; i++)
				{
					var invoke = b.invokes[i];
					if (invoke.due > now + 1e-4)
						continue;
					b.invokes[i] = (invoke.method, invoke.due + invoke.rate, invoke.rate);
					b.Call(invoke.method);
				}
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && On(b)))
				b.Call("OnGUI");
		}

		static bool On(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;
	}
}
