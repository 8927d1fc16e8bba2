// The engine's stand-in (not the engine): the components that the scripts use. Nothing is drawn
// or heard; what a player would see or hear is written to the log.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A box of size, centred on its object (rotation ignored).</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Scene)
					if (g.tag == "MainCamera" && g.Get<Camera>() != null)
						return g.Get<Camera>();
				return null;
			}
		}

		/// <summary>The camera looks along +z, one world unit a pixel.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x - Screen.width / 2, position.y - Screen.height / 2, 0), Vector3.forward);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;

		public Material material { get { return shared ?? (shared = new Material()); } }
	}

	public class Material
	{
		public Shader shader;
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public void Play()
		{
			if (clip != null)
				Engine.Write("audio " + gameObject.name + ": " + clip.name);
		}

		public void Stop()
		{
			Engine.Write("audio " + gameObject.name + ": stop");
		}
	}

	public class Animation : Component
	{
		public AnimationClip clip;
		internal Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public void Play(string animation)
		{
			if (clips.ContainsKey(animation))
				Engine.Write("animation " + gameObject.name + ": " + animation);
			else
				Engine.Write("print: The animation state " + animation + " could not be played because it couldn't be found!");
		}

		public void Stop()
		{
		}
	}

	public class GUIText : Component
	{
		string shown;

		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Engine.Write("text " + gameObject.name + ": " + value);
				shown = value;
			}
		}
	}

	public static class GUI
	{
		/// <summary>Logged when the box appears, not again while it stays.</summary>
		public static void Box(Rect position, string text)
		{
			if (!Engine.boxes.Contains(text))
				Engine.Write("box: " + text);
			Engine.boxesNow.Add(text);
		}
	}
}
