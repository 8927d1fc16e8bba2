// The engine's stand-in (not the engine): screen, input, time, physics queries, levels and saved
// preferences.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Write("print: " + message);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active collider box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 p = c.transform.position;
				float near = 0, far = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] min = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 }, max = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
				for (int i = 0; i < 3; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < min[i] || o[i] > max[i])
							far = -1;
						continue;
					}
					float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < best)
				{
					best = near;
					hitInfo.transform = c.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	/// <summary>Fed by the host: true for the one frame after the host queued the input.</summary>
	public static class Input
	{
		internal static bool click;
		internal static Vector3 mouse;
		internal static HashSet<string> buttons = new HashSet<string>();

		public static Vector3 mousePosition { get { return mouse; } }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && click;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.Frame * timeScale; } }
	}

	/// <summary>Waits in scaled time.</summary>
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Done the frame after it is asked for; the scene then loads.</summary>
	public class AsyncOperation
	{
		internal int frame, level;
		internal bool isDone { get { return Engine.frame > frame; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			LoadLevel(Engine.Index(name));
		}

		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Engine.loading = new AsyncOperation { frame = Engine.frame, level = Engine.Index(levelName) };
		}

		public static void OpenURL(string url)
		{
			Engine.Write("url: " + url);
		}
	}

	/// <summary>Kept in a plain text file, PlayerPrefs.txt in the working folder unless the
	/// PLAYERPREFS setting (environment variable) names another; read on first use, written by
	/// Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> saved;

		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, object> keys
		{
			get
			{
				if (saved == null)
				{
					saved = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t', 3)))
							saved[line[0]] = line[1] == "int" ? int.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
				}
				return saved;
			}
		}

		internal static void Forget()
		{
			saved = null;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return keys.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			keys[key] = value;
		}

		/// <summary>A new string each time, as the engine's is.</summary>
		public static string GetString(string key)
		{
			return keys.TryGetValue(key, out object v) && v is string s ? new string(s.ToCharArray()) : "";
		}

		public static void SetString(string key, string value)
		{
			keys[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(path, keys.Select(k => k.Key + "\t" + (k.Value is int ? "int" : "string") + "\t" + k.Value));
		}
	}
}
