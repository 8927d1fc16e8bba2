// The engine's stand-in (not the engine): the scene, the frame loop and the log. Its public
// members are the host's side, for example/ and tests/ only: register the scenes, load one, run
// the game for a while, queue a click or a button press.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Frame = 0.02f;

		/// <summary>Every line the game has written, each after the clock.</summary>
		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output;

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		internal static HashSet<string> boxes = new HashSet<string>(), boxesNow = new HashSet<string>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int frame;
		internal static double time;
		internal static int? pending;
		internal static AsyncOperation loading;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double until;
			public AsyncOperation operation;
		}

		internal class Repeat
		{
			public MonoBehaviour owner;
			public MethodInfo method;
			public double next;
			public float rate;
		}

		/// <summary>Back to no scenes, no saved preferences read, the clock at 0.</summary>
		public static void Reset()
		{
			scenes.Clear();
			Clear();
			Log.Clear();
			frame = 0;
			time = 0;
			Time.timeScale = 1;
			PlayerPrefs.Forget();
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Loads the scene now, as the engine does at start; false when there is none.</summary>
		public static bool Load(string name)
		{
			int index = Index(name);
			if (index < 0)
				return false;
			LoadNow(index);
			return true;
		}

		/// <summary>The active objects of the scene, in the order they entered it.</summary>
		public static IEnumerable<GameObject> Scene { get { return all.Where(g => g.live); } }

		/// <summary>Makes the object (with its children) a prefab: outside the scene, only to clone.</summary>
		public static void Prefab(GameObject g)
		{
			foreach (GameObject part in Tree(g))
				part.prefab = true;
		}

		/// <summary>Runs the game that many seconds of frames.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
				Step();
		}

		/// <summary>A left click on the object's screen point in the next frame, then that frame.</summary>
		public static void Click(GameObject g)
		{
			Vector3 p = g.transform.position - Camera.main.transform.position;
			Input.mouse = new Vector3(p.x + Screen.width / 2, p.y + Screen.height / 2, 0);
			Input.click = true;
			Step();
		}

		/// <summary>The touch control is pressed in the next frame, then that frame.</summary>
		public static void Press(string button)
		{
			Input.buttons.Add(button);
			Step();
		}

		public static void Write(string line)
		{
			string entry = FormattableString.Invariant($"[{time,7:F2}] ") + line.Replace("\n", " | ");
			Log.Add(entry);
			Output?.Invoke(entry);
		}

		internal static int Index(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (GameObject child in all.Where(g => g.transform.parent == root.transform).ToList())
				foreach (GameObject g in Tree(child))
					yield return g;
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return Scene.SelectMany(g => g.components.OfType<Collider>());
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		static void Clear()
		{
			foreach (GameObject g in all)
				g.destroyed = true;
			all.Clear();
			doomed.Clear();
			routines.Clear();
			invokes.Clear();
			touching.Clear();
			boxes.Clear();
			pending = null;
			loading = null;
		}

		static void LoadNow(int index)
		{
			Clear();
			Application.loadedLevel = index;
			Write("scene " + scenes[index].Key);
			scenes[index].Value();
		}

		/// <summary>Calls the message on the behaviour, if it has it; one that returns IEnumerator
		/// runs as a coroutine. An exception is logged and the frame goes on.</summary>
		static void Send(MonoBehaviour b, string message, Collider other = null)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { other } : null);
				if (result is IEnumerator routine)
					b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Write("exception " + b.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		static void SendAll(string message)
		{
			foreach (GameObject g in Scene.ToList())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					if (b.started && g.live)
						Send(b, message);
		}

		static void SendAll(GameObject g, string message, Collider other)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				Send(b, message, other);
		}

		internal static void Resume(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					routines.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				string name = r.body.GetType().Name;
				Write("exception " + r.owner.GetType().Name + "." + name.Substring(1, name.IndexOf('>') - 1) + ": " + e.Message);
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			r.until = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
			r.operation = r.body.Current as AsyncOperation;
			if (!routines.Contains(r))
				routines.Add(r);
		}

		static void Step()
		{
			frame++;
			time += Frame * Time.timeScale;

			// 1. Start, in the order the behaviours entered the scene.
			for (int i = 0; i < all.Count; i++)
				if (all[i].live)
					foreach (MonoBehaviour b in all[i].components.OfType<MonoBehaviour>().ToList())
						if (!b.started)
						{
							b.started = true;
							Send(b, "Start");
						}

			// 2. FixedUpdate; rigidbodies move.
			SendAll("FixedUpdate");
			foreach (Rigidbody body in Scene.SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;

			// 3. Triggers between boxes, at least one a trigger and one with a Rigidbody.
			List<Collider> colliders = Colliders().ToList();
			List<Collider> moving = colliders.Where(c => c.rigidbody != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in moving)
				foreach (Collider b in colliders)
					if (a != b && (a.isTrigger || b.isTrigger) && (b.rigidbody == null || moving.IndexOf(b) > moving.IndexOf(a)) && Overlap(a, b))
						now.Add((a, b));
			foreach ((Collider a, Collider b) in now.Where(p => !touching.Contains(p)).ToList())
			{
				SendAll(a.gameObject, "OnTriggerEnter", b);
				SendAll(b.gameObject, "OnTriggerEnter", a);
			}
			foreach ((Collider a, Collider b) in touching.Where(p => !now.Contains(p) && p.Item1.gameObject.live && p.Item2.gameObject.live).ToList())
			{
				SendAll(a.gameObject, "OnTriggerExit", b);
				SendAll(b.gameObject, "OnTriggerExit", a);
			}
			touching = now;

			// 4. Update.
			SendAll("Update");

			// 5. Coroutines resume; invokes fire.
			foreach (Routine r in routines.ToList())
				if (r.frame < frame && time >= r.until - 1e-6 && (r.operation == null || r.operation.isDone))
					Resume(r);
			foreach (Repeat r in invokes.ToList())
				if (invokes.Contains(r) && time >= r.next - 1e-6)
				{
					r.next += r.rate;
					try
					{
						r.method.Invoke(r.owner, null);
					}
					catch (TargetInvocationException e)
					{
						Write("exception " + r.owner.GetType().Name + "." + r.method.Name + ": " + e.InnerException.Message);
					}
				}

			// 6. OnGUI.
			boxesNow.Clear();
			SendAll("OnGUI");
			(boxes, boxesNow) = (boxesNow, boxes);

			// 7. Destroys, then a requested level load.
			foreach (GameObject g in doomed.SelectMany(Tree).ToList())
			{
				g.destroyed = true;
				all.Remove(g);
				routines.RemoveAll(r => r.owner.gameObject == g);
				invokes.RemoveAll(r => r.owner.gameObject == g);
			}
			doomed.Clear();
			if (loading != null && loading.isDone)
			{
				pending = loading.level;
				loading = null;
			}
			Input.click = false;
			Input.buttons.Clear();
			if (pending >= 0)
				LoadNow(pending.Value);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
		}
	}
}
